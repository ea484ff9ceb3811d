/*
 * Watches the login WebView for the Facebook OAuth redirect. A successful callback starts
 * LoginSucceded, shows a HUD, pops the login fragment and marks it as succeeded. A failed callback
 * only pops it, and a finished page that is no callback pops it only when backToLand is set.
 * LoginSucceded reads the profile and friend ids from the Graph API and creates the user session.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Newtonsoft.Json;
using Facebook;
using Newtonsoft.Json.Linq;
using AndroidHUD;


using MireZa.BL.Session;
using MireZa.BL.Contacts;

namespace NorreNex
{
    public class FBWebClient : WebViewClient
    {
        UserSession mUserSession;
        private FacebookLoginFragment instance;
        private MainActivity mActivity;
        /// <summary>
        /// Copied from the fragment's backToLand when the client is made; when true, any
        /// non-callback page leaves the login screen.
        /// </summary>
        public Boolean backToLand = false;

        public FBWebClient(FacebookLoginFragment fragment)
        {
            instance = fragment;
            // Activity is read at construction, so the fragment must already be attached.
            mActivity = (MainActivity)instance.Activity;
        }

        #region Browser events overrides

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);

            FacebookOAuthResult oauthResult;
            // Every finished page is checked; only URLs that parse as an OAuth callback go on.
            if (!(new FacebookClient()).TryParseOAuthCallbackUrl(new Uri(url), out oauthResult))
            {
                if (backToLand == true)
                {
                    instance.FragmentManager.PopBackStack();
                    instance.loginSucceded = false;
                }
                return;
            }

            if (oauthResult.IsSuccess)
            {
                LoginSucceded(oauthResult.AccessToken);
                AndHUD.Shared.Show(mActivity, null, -1, MaskType.Black);
                instance.FragmentManager.PopBackStack();
                // PopBackStack is queued, so this flag is set before OnDestroyView runs, which
                // then does not raise loginCancelled.
                instance.loginSucceded = true;
            }
            else
            {
                // A denied or failed sign-in leaves like Back: the landing screen comes again.
                instance.FragmentManager.PopBackStack();
            }

        }

        /// <summary>
        /// Being async void, exceptions here never reach OnPageFinished. It loads the profile, then
        /// the friend ids, then creates the session; a failed profile request ends the login on the
        /// landing screen instead.
        /// </summary>
        private async void LoginSucceded(string accessToken)
        {
            var fb = new FacebookClient(accessToken);

            //Getting My Info
            var id = "";
            var mFirstName = "";
            var mLastName = "";
            var img = "";

            //Getting My Friendslist
            List<string> friendsList = new List<string>();


            // ContinueWith absorbs a failed request: id stays empty, and the check below turns
            // that into a cancelled login.
            await fb.GetTaskAsync("me?").ContinueWith(t =>
            {
                if (!t.IsFaulted)
                {
                    var result = (IDictionary<string, object>)t.Result;
                    id = (string)result["id"];
                    mFirstName = (string)result["first_name"];
                    mLastName = (string)result["last_name"];
                    // The picture address is built from the id instead of being returned by the
                    // request.
                    img = "http://graph.facebook.com/" +id+ "/picture?width=200";
                }
                else
                {
                    Console.WriteLine("ERROR" + t.Exception.StackTrace);

                }
            });
            if (id == "")
            {
                AndHUD.Shared.Dismiss(mActivity);
                mActivity.loginCancelled();
                return;
            }

            var friendsResponse = await fb.GetTaskAsync("/me/friends");
            JObject friendsJson = JObject.Parse(friendsResponse.ToString());

            // Only the entries under data are read; each one's id becomes a friend id, with any
            // double quotes stripped.
            foreach (var friend in friendsJson["data"].Children())
            {
                var friendId = friend["id"].ToString().Replace("\"", "");
                friendsList.Add(friendId);

            }

            //Getting device token and OS
            var devTok = PushHandlerService.RegistrationID;
            // The push registration id and this fixed OS name go into the session together with
            // the profile data.
            var OS = "Android";

            // Logging in...
            mUserSession = UserSession.setUserSession(id, friendsList, accessToken, img, mFirstName, mLastName, devTok, OS);

        }




        #endregion
    }
}
