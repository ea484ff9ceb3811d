// Stands in for Android's main thread (a looper with a SynchronizationContext), and is the host's hold on the app:
//   Activity Start(Type launcher); Activity Current
//   void Post(Action); void Run(Action); T Run<T>(Func<T>)  (Run waits and rethrows); bool WaitIdle(int timeoutMs)
//   List<Exception> Errors (left unhandled on the UI thread, also printed)
//   View ContentView; List<IMenuItem> MenuItems; string IdName(int id); string ImageOf(ImageView)
//   List<Dialog> Dialogs, the shown ones (AlertDialog: Title, Message, Buttons, Press(DialogButtonType); DatePickerDialog: Date, SetDate(DateTime); Dialog.Cancel())
//   List<string> TakeToasts(); Intent PendingImageRequest; void AnswerImage(string path)
//   Intent LastShare (Extras.GetString(Intent.ExtraSubject / ExtraText)); List<Notification> Notifications (Title, Text)
//   void Click(View); void Type(TextView, string); void ClickRow(AdapterView, int); bool SelectMenuItem(int id)
//   void Back() (the back key: closes the image chooser, answering cancelled, else cancels the open dialog, else closes the open drawer, else OnBackPressed)
//   void OpenDrawer() (throws when the drawer is locked)
//   Activity.IsFinishing tells whether the app finished.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.Content;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class ActivityThread
    {
        static readonly object gate = new object();
        static readonly Queue<Action> queue = new Queue<Action>();
        static Thread thread;
        static bool running;
        static int operations;

        public static List<Exception> Errors { get; } = new List<Exception>();
        public static Activity Current { get; internal set; }
        internal static System.Reflection.Assembly AppAssembly;

        sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => ActivityThread.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));
            public override void OperationStarted() => Count(1);
            public override void OperationCompleted() => Count(-1);
            public override SynchronizationContext CreateCopy() => this;
        }

        static void Count(int delta)
        {
            lock (gate) { operations += delta; Monitor.PulseAll(gate); }
        }

        static void EnsureStarted()
        {
            lock (gate)
            {
                if (thread != null) return;
                thread = new Thread(Loop) { IsBackground = true, Name = "main" };
                thread.Start();
            }
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            while (true)
            {
                Action action;
                lock (gate)
                {
                    while (queue.Count == 0) Monitor.Wait(gate);
                    action = queue.Dequeue();
                    running = true;
                }
                // On Android an exception left unhandled on the main thread ends the process; this
                // loop records it in Errors and goes on with the next action.
                try { action(); }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Unhandled exception on the UI thread: " + e);
                    lock (gate) Errors.Add(e);
                }
                lock (gate) { running = false; Monitor.PulseAll(gate); }
            }
        }

        static bool IsUiThread => Thread.CurrentThread == thread;

        public static void Post(Action action)
        {
            EnsureStarted();
            lock (gate) { queue.Enqueue(action); Monitor.PulseAll(gate); }
        }

        public static T Run<T>(Func<T> func)
        {
            if (IsUiThread) return func();
            T result = default(T);
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            error?.Throw();
            return result;
        }

        public static void Run(Action action) => Run(() => { action(); return 0; });

        public static bool WaitIdle(int timeoutMs)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (gate)
            {
                while (queue.Count > 0 || running || operations > 0)
                {
                    var left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero) return false;
                    Monitor.Wait(gate, left);
                }
                return true;
            }
        }

        public static List<Dialog> Dialogs { get; } = new List<Dialog>();
        public static List<Notification> Notifications { get; } = new List<Notification>();
        internal static readonly List<string> Toasts = new List<string>();
        public static Intent PendingImageRequest { get; private set; }
        public static Intent LastShare { get; private set; }
        static Activity requester;
        static int requestCode;

        public static View ContentView => Current?.ContentView;

        public static List<IMenuItem> MenuItems => Run(() =>
        {
            var items = new List<IMenuItem>();
            var menu = Current?.OptionsMenu;
            for (int i = 0; menu != null && i < menu.Size(); i++) items.Add(menu.GetItem(i));
            return items;
        });

        public static string IdName(int id) => Android.Content.Res.Resources.NameOf("Id", id);

        public static string ImageOf(ImageView view)
        {
            var bitmap = view.ImageBitmap;
            if (bitmap != null) return "bitmap " + bitmap.Width + "x" + bitmap.Height;
            if (view.ImageUri != null) return "file " + view.ImageUri.Path;
            if (view.ImageResource != 0) return "@drawable/" + (Android.Content.Res.Resources.NameOf("Drawable", view.ImageResource) ?? view.ImageResource.ToString());
            return null;
        }

        public static List<string> TakeToasts()
        {
            lock (Toasts)
            {
                var shown = new List<string>(Toasts);
                Toasts.Clear();
                return shown;
            }
        }

        internal static void Started(Intent intent)
        {
            var target = intent.Action == Intent.ActionChooser ? intent.Target : intent;
            if (target?.Action == Intent.ActionSend) LastShare = target;
        }

        internal static void StartedForResult(Activity activity, Intent intent, int code)
        {
            requester = activity;
            requestCode = code;
            PendingImageRequest = intent;
            // No activity is started: the request only waits in PendingImageRequest, with the
            // caller paused, until AnswerImage or Back answers it.
            activity.Pause();
        }

        public static void AnswerImage(string path) => Run(() => Answer(Result.Ok, new Intent { Data = Android.Net.Uri.FromPath(path) }));

        static void Answer(Result result, Intent data)
        {
            var activity = requester ?? throw new InvalidOperationException("No activity is waiting for a result");
            requester = null;
            PendingImageRequest = null;
            activity.DeliverResult(requestCode, result, data);
        }

        public static void OpenDrawer() => Run(() =>
        {
            var drawer = Find<DrawerLayout>(ContentView);
            // This stands for the user's gesture. DrawerLayout.OpenDrawer called from code opens
            // even a locked drawer, while here a locked drawer throws.
            if (drawer.DrawerLockMode == DrawerLayout.LockModeLockedClosed) throw new InvalidOperationException("The drawer is locked");
            drawer.OpenDrawer((int)GravityFlags.Start);
        });

        static T Find<T>(View view) where T : View
        {
            if (view is T found) return found;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    if (Find<T>(group.GetChildAt(i)) is T child) return child;
            return null;
        }

        public static void Click(View view) => Run(() => view.Tap());
        public static void Type(TextView view, string text) => Run(() => { view.RequestFocus(); view.Text = text; });
        public static void ClickRow(AdapterView list, int position) => Run(() =>
        {
            var rows = list.Rows();
            // As on Android, a row view with its own click listener takes the tap instead of the list.
            if (!rows[position].PerformClick())
                list.PerformItemClick(rows[position], position, list.Adapter.GetItemId(position));
        });
        public static void Back() => Run(() =>
        {
            Dialog open;
            lock (Dialogs) open = Dialogs.Count > 0 ? Dialogs[Dialogs.Count - 1] : null;
            var drawer = Find<DrawerLayout>(ContentView);
            if (requester != null) Answer(Result.Canceled, null);
            else if (open != null) open.Cancel();
            else if (drawer?.IsDrawerOpen((int)GravityFlags.Start) == true) drawer.CloseDrawer((int)GravityFlags.Start);
            else Current.OnBackPressed();
        });
        public static bool SelectMenuItem(int id) => Run(() =>
        {
            // An id missing from the menu still reaches OnOptionsItemSelected through a new item,
            // which Android would not offer.
            var item = Current.OptionsMenu?.FindItem(id) ?? new MenuItem { ItemId = id };
            return Current.SelectMenuItem(item);
        });

        public static Activity Start(Type launcher)
        {
            AppAssembly = launcher.Assembly;
            return Run(() =>
            {
                // A new start is a new process: the old activity's dialogs, image request and wait for it went with it.
                lock (Dialogs) Dialogs.Clear();
                PendingImageRequest = null;
                requester = null;
                var activity = (Activity)Activator.CreateInstance(launcher);
                activity.Launch();
                return activity;
            });
        }
    }
}
