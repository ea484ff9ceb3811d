/*
 * Landing screen that raises LoginTryStarted when created and LoginStarted when the login button
 * is tapped.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using MireZa;

namespace NorreNex
{
    public class LandingPageFragment : Android.App.Fragment
    {
        // Event triggers
        private Button btnLogin;
        public event Action LoginStarted = delegate { };
        public event Action LoginTryStarted = delegate { };
        private bool tryLoginFisrt = false;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.SetHasOptionsMenu(false);
            // Retained across configuration changes, so OnCreate, and with it LoginTryStarted,
            // does not run again on rotation.
            RetainInstance = true;

            // Raised inside OnCreate, so handlers must be attached before the fragment is added.
            LoginTryStarted();
        }

        public override View OnCreateView(LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.landing_page, null);

            btnLogin = view.FindViewById<Button>(Resource.Id.btnLogin);

            btnLogin.Click += delegate
            {
                LoginStarted();
                tryLoginFisrt = true;
            };

            return view;
        }
    }
}
