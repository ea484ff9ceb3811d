// Stands in for Android.Graphics.Drawables.Drawable (placeholder; the graphics stand-in fills it).
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object { }
}
