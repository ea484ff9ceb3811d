// Stands in for Android.Graphics.Bitmap: pixels held in a SkiaSharp bitmap (premultiplied 32-bit).
using System.IO;
using System.Runtime.InteropServices;
using SkiaSharp;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        public enum Config { Argb8888, Rgb565 }
        public enum CompressFormat { Jpeg, Png }

        internal readonly SKBitmap Sk;

        internal Bitmap(SKBitmap sk) { Sk = sk; }

        public int Width => Sk.Width;
        public int Height => Sk.Height;

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            var sk = new SKBitmap(width, height);
            // Rgb565 still gives a 32-bit bitmap that is only filled with opaque black, so alpha
            // can still be drawn into it, unlike Android's 565 format.
            sk.Erase(config == Config.Rgb565 ? SKColors.Black : SKColors.Transparent);
            return new Bitmap(sk);
        }

        public static Bitmap CreateBitmap(int[] colors, int width, int height, Config config)
        {
            var bitmap = CreateBitmap(width, height, config);
            var handle = GCHandle.Alloc(colors, GCHandleType.Pinned);
            try
            {
                using var src = new SKPixmap(new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Unpremul), handle.AddrOfPinnedObject(), width * 4);
                src.ReadPixels(bitmap.Sk.PeekPixels());
            }
            finally { handle.Free(); }
            return bitmap;
        }

        /// <summary>
        /// This always makes a new copy, where Android may return the source itself when it is
        /// immutable.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source) => new Bitmap(source.Sk.Copy());

        /// <summary>Frees the pixels; the bitmap is not drawn or read again.</summary>
        public void Recycle() => Sk.Dispose();

        public static Bitmap CreateScaledBitmap(Bitmap source, int dstWidth, int dstHeight, bool filter)
        {
            var sk = new SKBitmap(dstWidth, dstHeight);
            source.Sk.ScalePixels(sk, filter ? new SKSamplingOptions(SKFilterMode.Linear) : new SKSamplingOptions(SKFilterMode.Nearest));
            return new Bitmap(sk);
        }

        public void GetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            var handle = GCHandle.Alloc(pixels, GCHandleType.Pinned);
            try
            {
                Sk.PeekPixels().ReadPixels(new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Unpremul),
                    handle.AddrOfPinnedObject() + offset * 4, stride * 4, x, y);
            }
            finally { handle.Free(); }
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using var data = Sk.Encode(format == CompressFormat.Jpeg ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png, quality);
            if (data == null)
                return false;
            data.SaveTo(stream);
            return true;
        }
    }
}
