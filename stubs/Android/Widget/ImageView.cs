// Stands in for Android.Widget.ImageView: keeps the image it was given (bitmap, resource id or uri).
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Bitmap ImageBitmap { get; private set; }
        public int ImageResource { get; private set; }
        public Android.Net.Uri ImageUri { get; private set; }

        void Clear() { ImageBitmap = null; ImageResource = 0; ImageUri = null; }

        public virtual void SetImageBitmap(Bitmap bm) { Clear(); ImageBitmap = bm; }
        public virtual void SetImageResource(int resId) { Clear(); ImageResource = resId; }
        public virtual void SetImageURI(Android.Net.Uri uri) { Clear(); ImageUri = uri; }
        public void SetScaleType(ScaleType scaleType) { }

        /// <summary>
        /// Gives the source image itself, not a picture of the drawn view as Android does.
        /// </summary>
        public override Bitmap GetDrawingCache(bool autoScale)
            => ImageBitmap ?? (ImageUri != null ? Android.Provider.MediaStore.Images.Media.GetBitmap(Context.ContentResolver, ImageUri) : null)
               ?? BitmapFactory.DecodeResource(Context.Resources, ImageResource);

        public enum ScaleType { FitXy }
    }
}
