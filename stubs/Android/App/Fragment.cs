// Stands in for Android.App.Fragment and DialogFragment.
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        internal bool Created;

        public Activity Activity { get; internal set; }
        public FragmentManager FragmentManager => Activity?.FragmentManager;
        public Resources Resources => Resources.App;
        public Bundle Arguments { get; set; }
        public bool RetainInstance { get; set; }
        public View View { get; internal set; }

        /// <summary>
        /// This is ignored, because no options menu exists here.
        /// </summary>
        public void SetHasOptionsMenu(bool hasMenu) { }
        public void StartActivity(Android.Content.Intent intent) => Activity.StartActivity(intent);

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnResume() { }
        public virtual void OnDestroyView() { }
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        /// <summary>
        /// The tag is ignored here, where Android keeps it with the fragment.
        /// </summary>
        public void Show(FragmentManager manager, string tag)
        {
            ActivityThread.Post(() =>
            {
                manager.Attach(this);
                Dialog = OnCreateDialog(null);
                Dialog.DismissEvent += (s, e) => OnDismiss(Dialog);
                Dialog.Show();
            });
        }

        public virtual void OnDismiss(Android.Content.IDialogInterface dialog) { }

        public void Dismiss() => Dialog?.Dismiss();
    }
}
