// Stands in for Lyft.Scissors.CropView: an ImageView whose Crop() cuts the middle of the shown bitmap to the view's frame, at the frame's size.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace Lyft.Scissors
{
    public class CropView : ImageView
    {
        public CropView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public CropViewExtensions WithExtensions => new CropViewExtensions(this);

        /// <summary>
        /// Always cuts the centred part in the view's shape, where the library keeps the user's pan
        /// and zoom: a 400x300 bitmap in a 100x100 view gives its middle 300x300 from x 50, scaled
        /// down to 100x100.
        /// </summary>
        public Bitmap Crop()
        {
            var source = ImageBitmap;
            if (source == null || Width <= 0 || Height <= 0)
                return source == null ? null : Bitmap.CreateBitmap(source);
            int width = source.Width, height = source.Height;
            if (width * Height > height * Width)
                width = height * Width / Height;
            else
                height = width * Height / Width;
            int left = (source.Width - width) / 2, top = (source.Height - height) / 2;
            var result = Bitmap.CreateBitmap(Width, Height, Bitmap.Config.Argb8888);
            new Canvas(result).DrawBitmap(source, new Rect(left, top, left + width, top + height), new Rect(0, 0, Width, Height), null);
            return result;
        }
    }

    public class CropViewExtensions
    {
        readonly CropView view;

        internal CropViewExtensions(CropView view) { this.view = view; }

        public void Load(Android.Net.Uri uri)
        {
            using var stream = view.Context.ContentResolver.OpenInputStream(uri);
            view.SetImageBitmap(BitmapFactory.DecodeStream(stream));
        }
    }
}
