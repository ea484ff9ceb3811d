// Stands in for Android.Graphics.Bitmap (placeholder; the graphics stand-in fills it on SkiaSharp).
namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object { }
}
