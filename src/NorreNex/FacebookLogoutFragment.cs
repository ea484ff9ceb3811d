/*
 * Logs the user out as a side effect of showing its view. Creating the view clears the user
 * session, removes all WebView cookies and resets the navigation drawer before returning the
 * inflated logout layout.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Facebook;
using MireZa;
using MireZa.BL.Session;

using Android.Webkit;

namespace NorreNex
{
	public class FacebookLogoutFragment : Fragment
	{
		View currentView;

		// Define permissions to request for login
		const string ExtendedPermissions = "user_about_me,read_stream,publish_actions,user_friends";

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			this.currentView = inflater.Inflate(Resource.Layout.FacebookLogoutLayout, null);

			UserSession.Instance.clearSession();
			CookieManager.Instance.RemoveAllCookie();

            MainActivity.instance.resetNavigationDrawer();

			return this.currentView;
		}
	}
}
