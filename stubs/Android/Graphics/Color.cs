// Stands in for Android.Graphics.Color: a packed ARGB int.
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { argb = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255); }

        public static Color Black => new Color(0, 0, 0);
        public static Color Blue => new Color(0, 0, 255);
        public static Color Green => new Color(0, 128, 0);
        public static Color Red => new Color(255, 0, 0);

        public static implicit operator int(Color color) => color.argb;

        internal SKColor Sk => new SKColor((uint)argb);
    }
}
