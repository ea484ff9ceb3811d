// Stands in for Android.Support.V4 DrawerLayout and ActionBarDrawerToggle: the drawer (the layout's last child) opens and closes.
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;

    public class DrawerLayout : ViewGroup
    {
        public const int LockModeUnlocked = 0, LockModeLockedClosed = 1;
        public const int StateIdle = 0, StateSettling = 2;

        IDrawerListener listener;
        bool open;

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int DrawerLockMode { get; private set; }

        public void SetDrawerShadow(int resId, int gravity) { }
        public void SetDrawerListener(IDrawerListener listener) { this.listener = listener; }
        public void SetDrawerLockMode(int lockMode) { DrawerLockMode = lockMode; }

        View Drawer => GetChildAt(ChildCount - 1);

        /// <summary>
        /// The gravity is ignored here: there is one drawer, the layout's last child.
        /// </summary>
        public bool IsDrawerOpen(int gravity) => open;
        public void OpenDrawer(int gravity) => Move(true);
        public void CloseDrawer(View drawerView) => Move(false);
        public void CloseDrawer(int gravity) => Move(false);

        /// <summary>
        /// Jumps straight to the end state, so listeners get one slide at 0 or 1 between settling
        /// and idle, where Android animates through many slides.
        /// </summary>
        void Move(bool toOpen)
        {
            if (open == toOpen) return;
            open = toOpen;
            listener?.OnDrawerStateChanged(StateSettling);
            listener?.OnDrawerSlide(Drawer, open ? 1 : 0);
            if (open) listener?.OnDrawerOpened(Drawer); else listener?.OnDrawerClosed(Drawer);
            listener?.OnDrawerStateChanged(StateIdle);
        }

        public interface IDrawerListener
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }
    }
}

namespace Android.Support.V4.App
{
    using Android.Support.V4.Widget;
    using View = Android.Views.View;

    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        readonly DrawerLayout drawer;

        public ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            drawer = drawerLayout;
        }

        public virtual void OnDrawerClosed(View drawerView) { }
        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerSlide(View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }
        public void SyncState() { }
        public void OnConfigurationChanged(Configuration newConfig) { }

        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item?.ItemId != Android.Resource.Id.Home) return false;
            if (drawer.IsDrawerOpen((int)GravityFlags.Start)) drawer.CloseDrawer((int)GravityFlags.Start);
            else drawer.OpenDrawer((int)GravityFlags.Start);
            return true;
        }
    }
}
