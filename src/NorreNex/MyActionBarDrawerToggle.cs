// The drawer toggle MainActivity listens to: raises an event for each drawer callback.
using Android.App;
using Android.Support.V4.Widget;
using Android.Views;

namespace NorreNex
{
	/// <summary>
	/// Each override first runs the base toggle's own handling and then raises the matching event,
	/// if anyone subscribed.
	/// </summary>
	public class MyActionBarDrawerToggle : Android.Support.V4.App.ActionBarDrawerToggle
	{
		public event ActionBarDrawerChangedEventHandler DrawerClosed;
		public event ActionBarDrawerChangedEventHandler DrawerOpened;
		public event ActionBarDrawerChangedEventHandler DrawerStateChanged;

		public MyActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
			: base(activity, drawerLayout, drawerImageRes, openDrawerContentDescRes, closeDrawerContentDescRes)
		{
		}

		public override void OnDrawerClosed(View drawerView)
		{
			base.OnDrawerClosed(drawerView);
			// The null check is needed because these events, unlike the fragments' events, have no
			// empty default handler.
			if (DrawerClosed != null)
				DrawerClosed(this, new ActionBarDrawerEventArgs { DrawerView = drawerView });
		}

		public override void OnDrawerOpened(View drawerView)
		{
			base.OnDrawerOpened(drawerView);
			if (DrawerOpened != null)
				DrawerOpened(this, new ActionBarDrawerEventArgs { DrawerView = drawerView });
		}

		public override void OnDrawerStateChanged(int newState)
		{
			base.OnDrawerStateChanged(newState);
			// The state event carries only NewState; DrawerView stays unset.
			if (DrawerStateChanged != null)
				DrawerStateChanged(this, new ActionBarDrawerEventArgs { NewState = newState });
		}
	}
}
