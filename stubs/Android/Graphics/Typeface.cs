// Stands in for Android.Graphics.Typeface: fonts are art with no files here, so every asset font is the default one.
using Android.Content.Res;
using SkiaSharp;

namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object
    {
        internal readonly SKTypeface Sk;

        Typeface(SKTypeface sk) { Sk = sk; }

        public static readonly Typeface Default = new Typeface(SKTypeface.Default);

        public static Typeface CreateFromAsset(AssetManager mgr, string path) => Default;
    }

    public enum TypefaceStyle { Normal, Bold, Italic, BoldItalic }
}
