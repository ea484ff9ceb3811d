/*
 * Callback shape for an image loaded from a URL into an ImageView.
 */
using Android.Widget;
using Android.Graphics.Drawables;

namespace NorreNex
{
    public interface IUrlImageViewCallback
    {
        void OnLoaded(ImageView imageView, Drawable loadedDrawable, string url, bool loadedFromCache);
    }
}
