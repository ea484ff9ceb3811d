// Stands in for Android.Graphics.Rect and RectF.
using SkiaSharp;

namespace Android.Graphics
{
    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;

        public Rect(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        internal SKRect Sk => new SKRect(Left, Top, Right, Bottom);
    }

    public class RectF : Java.Lang.Object
    {
        public float Left, Top, Right, Bottom;

        public RectF(Rect r)
        {
            Left = r.Left; Top = r.Top; Right = r.Right; Bottom = r.Bottom;
        }
    }
}
