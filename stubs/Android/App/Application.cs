// Stands in for Android.App.Application, services and receivers: the app-wide context.
using Android.Content;

namespace Android.App
{
    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Service : Context { }

    public abstract class IntentService : Service
    {
        protected IntentService() { }
        /// <summary>
        /// The name is ignored here, where Android uses it to name the worker thread.
        /// </summary>
        protected IntentService(string name) { }
        protected abstract void OnHandleIntent(Intent intent);
    }
}

namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
