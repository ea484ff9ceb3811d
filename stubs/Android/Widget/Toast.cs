// Stands in for Android.Widget.Toast: a shown toast is kept for the host to read.
using Android.Content;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

        public void Show()
        {
            lock (Android.App.ActivityThread.Toasts) Android.App.ActivityThread.Toasts.Add(text);
        }
    }
}
