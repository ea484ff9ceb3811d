// Stands in for Android.Graphics.Paint, Xfermode, PorterDuffXfermode and PorterDuff on a SkiaSharp paint.
using System;
using SkiaSharp;

namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
        public enum Align { Left, Center, Right }

        internal readonly SKPaint Sk = new SKPaint { Color = SKColors.Black };
        internal Typeface Typeface = Typeface.Default;

        public bool AntiAlias { get => Sk.IsAntialias; set => Sk.IsAntialias = value; }
        public Color Color { get => new Color((int)(uint)Sk.Color); set => Sk.Color = value.Sk; }
        public float TextSize { get; set; } = 12;
        public Align TextAlign { get; set; }

        /// <summary>
        /// A null xfermode throws here, where Android clears the mode.
        /// </summary>
        public Xfermode SetXfermode(Xfermode xfermode)
        {
            Sk.BlendMode = ((PorterDuffXfermode)xfermode).Mode;
            return xfermode;
        }

        public Typeface SetTypeface(Typeface typeface)
        {
            Typeface = typeface ?? Typeface.Default;
            return typeface;
        }

        /// <summary>
        /// A radius of 0 still adds a sharp shadow here, where Android removes the shadow layer.
        /// </summary>
        public void SetShadowLayer(float radius, float dx, float dy, Color shadowColor) =>
            Sk.ImageFilter = SKImageFilter.CreateDropShadow(dx, dy, radius / 2, radius / 2, shadowColor.Sk);
    }

    public class Xfermode : Java.Lang.Object { }

    public class PorterDuffXfermode : Xfermode
    {
        internal readonly SKBlendMode Mode;

        public PorterDuffXfermode(PorterDuff.Mode mode) { Mode = Enum.Parse<SKBlendMode>(mode.ToString()); }
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode { SrcIn, SrcOver }
    }
}
