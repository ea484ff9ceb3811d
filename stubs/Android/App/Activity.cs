// Stands in for Android.App.Activity: the lifecycle the host drives, content view, action bar, options menu and results.
using Android.Content;
using Android.Content.Res;
using Android.Database;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    public class Activity : Context
    {
        public Activity() { FragmentManager = new FragmentManager(this); }

        public ActionBar ActionBar { get; } = new ActionBar();
        public FragmentManager FragmentManager { get; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public MenuInflater MenuInflater => new MenuInflater();
        public IWindowManager WindowManager { get; } = new WindowManager();
        public Intent Intent { get; set; } = new Intent();
        public bool IsFinishing { get; private set; }
        public string Title { get => ActionBar.Title; set => ActionBar.Title = value; }
        public View ContentView { get; private set; }
        public IMenu OptionsMenu { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        /// <summary>
        /// Empty in this stub, whereas the Activity class's default finishes the activity.
        /// </summary>
        public virtual void OnBackPressed() { }

        internal void Launch()
        {
            ActivityThread.Current = this;
            OnCreate(null);
            OnPostCreate(null);
            CreateOptionsMenu();
            OnResume();
        }

        void CreateOptionsMenu()
        {
            var menu = new Menu();
            if (OnCreateOptionsMenu(menu)) OnPrepareOptionsMenu(menu);
            OptionsMenu = menu;
        }

        internal void Pause() => OnPause();

        internal void DeliverResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
            OnResume();
            FragmentManager.ResumeShown();
        }

        internal bool SelectMenuItem(IMenuItem item) => OnOptionsItemSelected(item);

        public void InvalidateOptionsMenu() => ActivityThread.Post(CreateOptionsMenu);

        public void SetContentView(int layoutResID) { ContentView = LayoutInflater.Inflate(layoutResID, null); }

        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        public void SetProgress(int progress) { }

        public void RunOnUiThread(System.Action action) => ActivityThread.Post(action);

        /// <summary>
        /// Only sets the flag here, whereas a real Activity goes on to pause, stop and destroy
        /// itself.
        /// </summary>
        public virtual void Finish() { IsFinishing = true; }

        public void StartActivityForResult(Intent intent, int requestCode) => ActivityThread.StartedForResult(this, intent, requestCode);

        public ICursor ManagedQuery(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
            => ContentResolver.Query(uri, projection, selection, selectionArgs, sortOrder);
    }

    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public bool IsShowing { get; private set; } = true;
        public void Show() { IsShowing = true; }
        public void Hide() { IsShowing = false; }
        /// <summary>
        /// Both ignore their argument in this stub, unlike the real ActionBar, which shows or
        /// enables the home/up button.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetHomeButtonEnabled(bool enabled) { }
    }
}
