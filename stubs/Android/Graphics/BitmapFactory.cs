// Stands in for Android.Graphics.BitmapFactory: decodes with SkiaSharp; null when the data is no image.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => Decode(SKData.CreateCopy(new ReadOnlySpan<byte>(data, offset, length)));

        public static Bitmap DecodeStream(Stream stream) => Decode(SKData.Create(stream));

        /// <summary>
        /// No resource is read: every id gives a 400 by 400 bitmap filled with one opaque color
        /// taken from the id.
        /// </summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            var bitmap = Bitmap.CreateBitmap(400, 400, Bitmap.Config.Argb8888);
            bitmap.Sk.Erase(new SKColor((uint)id | 0xFF000000));
            return bitmap;
        }

        static Bitmap Decode(SKData data)
        {
            using (data)
            using (var codec = data == null ? null : SKCodec.Create(data))
            {
                if (codec == null)
                    return null;
                var sk = SKBitmap.Decode(codec);
                return new Bitmap(sk.ColorType == SKImageInfo.PlatformColorType ? sk : sk.Copy(SKImageInfo.PlatformColorType));
            }
        }
    }
}
