// Stands in for Android.Graphics.Canvas: draws straight into its bitmap's pixels with SkiaSharp.
using SkiaSharp;

namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        readonly Bitmap bitmap;
        readonly SKCanvas sk;

        public Canvas(Bitmap bitmap)
        {
            this.bitmap = bitmap;
            sk = new SKCanvas(bitmap.Sk);
        }

        public int Width => bitmap.Width;
        public int Height => bitmap.Height;

        public void DrawARGB(int a, int r, int g, int b) => sk.DrawColor(new SKColor((byte)r, (byte)g, (byte)b, (byte)a), SKBlendMode.SrcOver);

        public void DrawCircle(float cx, float cy, float radius, Paint paint) => sk.DrawCircle(cx, cy, radius, paint.Sk);

        /// <summary>
        /// src must not be null here, where Android takes null to mean the whole bitmap.
        /// </summary>
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) => sk.DrawBitmap(bitmap.Sk, src.Sk, dst.Sk, paint?.Sk);

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) => sk.DrawBitmap(bitmap.Sk, left, top, paint?.Sk);

        public void DrawText(string text, float x, float y, Paint paint)
        {
            using var font = new SKFont(paint.Typeface.Sk, paint.TextSize);
            sk.DrawText(text, x, y, (SKTextAlign)paint.TextAlign, font, paint.Sk);
        }
    }
}
