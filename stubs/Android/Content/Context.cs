// Stands in for Android.Content.Context: resources, assets, system services and starting activities.
using Android.Content.Res;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";

        public virtual Resources Resources => Resources.App;
        public virtual AssetManager Assets { get; } = new AssetManager();
        /// <summary>
        /// This uses the app assembly's name, or "app" when there is none, where Android reads the
        /// package name from the manifest.
        /// </summary>
        public virtual string PackageName => Android.App.ActivityThread.AppAssembly?.GetName().Name ?? "app";
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case NotificationService: return Android.App.NotificationManager.Instance;
            }
            return null;
        }

        public virtual void StartActivity(Intent intent) => Android.App.ActivityThread.Started(intent);
    }
}
