/*
 * Shows the Facebook OAuth dialog in a WebView and leaves the outcome to FBWebClient, which pops
 * this fragment and sets loginSucceded. When the view is torn down without that flag,
 * loginCancelled is raised, so closing by Back or a denied login both end as a cancellation.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Webkit;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Facebook;

namespace NorreNex
{
    public class FacebookLoginFragment : Fragment
    {
        public bool loginSucceded = false;
        /// <summary>
        /// Handed to the FBWebClient when the view is built, so it must be set before OnCreateView.
        /// </summary>
        public bool backToLand = false;
        #region UI METHODS

        FacebookClient fb;
        const string ExtendedPermissions = "user_about_me,read_stream,publish_actions,user_friends";
        const string AppId = "YOUR_FACEBOOK_APP_ID";
        String url;
        private WebView webView;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            fb = new FacebookClient();
            // The login URL is built once here, before OnCreateView loads it.
            url = GetFacebookLoginUrl(AppId, ExtendedPermissions);
        }

        /// <summary>
        /// Any teardown of the view without the success flag counts as a cancelled login.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            if (loginSucceded == false)
            {
                loginCancelled();
            }
        }

        string GetFacebookLoginUrl(string appId, string extendedPermissions)
        {
            var parameters = new Dictionary<string, object>();
            parameters["client_id"] = appId;
            parameters["redirect_uri"] = "https://www.facebook.com/connect/login_success.html";
            // response_type token asks for the access token in the redirect to the login_success
            // page, which FBWebClient parses.
            parameters["response_type"] = "token";
            // display touch requests the mobile layout of the dialog.
            parameters["display"] = "touch";

            // With no permissions given, scope is left out of the request.
            if (!string.IsNullOrEmpty(extendedPermissions))
            {
                parameters["scope"] = extendedPermissions;
            }

            return fb.GetLoginUrl(parameters).AbsoluteUri;
        }

        public override View OnCreateView(LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            return CreateInstructions(inflater, container, savedInstanceState);
        }

        View CreateInstructions(LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.ShowWeb, container, false);

            // Grab and setup the web view
            webView = (WebView)view.FindViewById(Resource.Id.webview);

            // JavaScript is turned on for the login page.
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.SetSupportZoom(true);
            webView.Settings.BuiltInZoomControls = true;
            webView.Settings.LoadWithOverviewMode = true;
            webView.ScrollBarStyle = (ScrollbarStyles.OutsideOverlay);
            webView.ScrollbarFadingEnabled = true;
            webView.VerticalScrollBarEnabled = true;
            webView.HorizontalScrollBarEnabled = true;

            FBWebClient webViewClient = new FBWebClient(this);
            webViewClient.backToLand = backToLand;
            webView.SetWebViewClient(webViewClient);

            // and load the URL of our page
            webView.LoadUrl(url);

            return view;
        }

        #endregion

        // Event triggers
        public event Action loginCancelled = delegate { };
        public event Action LoginCompleted = delegate { };

    }
}
