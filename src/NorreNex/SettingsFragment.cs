/*
 * Builds the settings screen and wires its buttons. Invite and privacy move the activity's state
 * machine. Logout asks for confirmation and raises FacebookLogout on yes. The two language buttons
 * set the current language, then rewrite the labels and action bar title and call updateLanguage.
 * The labels are set at creation and again after each language change, so a new language shows
 * without rebuilding the fragment.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;
using Android.Webkit;
using Android.Net;
using MireZa.BL.Session;
using AndroidHUD;
using Android.Content;

namespace NorreNex
{
    public class SettingsFragment : Fragment
    {
        private Button inviteButton,privacyButton,logoutButton,portuguesButton,englishButton;

        private View currentView;
        private WebView webView;

        private AlertDialog exclusionDialog = null;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        { 
            currentView = inflater.Inflate(Resource.Layout.settings_fragment, null);

            inviteButton = currentView.FindViewById<Button>(Resource.Id.settings_invite_button);
            privacyButton = currentView.FindViewById<Button>(Resource.Id.settings_privacy_button);
            logoutButton = currentView.FindViewById<Button>(Resource.Id.button_settings_logout);
            portuguesButton = currentView.FindViewById<Button>(Resource.Id.button_languagePortugues);
            englishButton = currentView.FindViewById<Button>(Resource.Id.button_languageEnglish);

            //Translation
            inviteButton.Text = LanguageConstants.getDictionary("Convidar amigos");
            privacyButton.Text = LanguageConstants.getDictionary("Política de privacidade");
            portuguesButton.Text = "Português";
            englishButton.Text = "English";

            webView = (WebView)currentView.FindViewById(Resource.Id.webView_settings);
            // The web view is kept invisible when the screen opens.
            webView.Visibility = ViewStates.Invisible;

            inviteButton.Click += (a, b) =>
            {   
               MainActivity.instance.FSMAdvanceToFromFragment(MainStates.INVITE);
            };

            privacyButton.Click += (a, b) =>
            {
                MainActivity.instance.FSMAdvanceToFromFragment(MainStates.PRIVACY);
            };

            // Each tap builds a new confirmation with no message and stores it for dismissAlert.
            // Any HUD still shown is dismissed before it appears.
            logoutButton.Click += (a, b) =>
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(MainActivity.instance);

                builder.SetPositiveButton(LanguageConstants.getDictionary("Sim"), (s, ev) => { FacebookLogout(); });

                builder.SetNegativeButton(LanguageConstants.getDictionary("Não"), (s, ev) => { dismissAlert(); });

                exclusionDialog = builder.Create();

                exclusionDialog.SetTitle(LanguageConstants.getDictionary("Tem certeza que deseja se desconectar do Memery?"));
                exclusionDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);

                AndHUD.Shared.Dismiss(MainActivity.instance);
                exclusionDialog.Show();
            };

            // The two language buttons keep fixed names, each in its own language, so they read
            // the same under either setting.
            portuguesButton.Click += (a, b) =>
            {
                LanguageConstants.setCurrentLanguage("PT");
                // Redraws the view after the language is switched.
                currentView.Invalidate();

                //Translation
                inviteButton.Text = LanguageConstants.getDictionary("Convidar amigos");
                privacyButton.Text = LanguageConstants.getDictionary("Política de privacidade");
                portuguesButton.Text = "Português";
                englishButton.Text = "English";

                MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Configurações");
                MainActivity.instance.updateLanguage();
            };

            // Same steps as the Portuguese button, using the "ENG" code.
            englishButton.Click += (a, b) =>
            {
                LanguageConstants.setCurrentLanguage("ENG");
                currentView.Invalidate();

                //Translation
                inviteButton.Text = LanguageConstants.getDictionary("Convidar amigos");
                privacyButton.Text = LanguageConstants.getDictionary("Política de privacidade");
                portuguesButton.Text = "Português";
                englishButton.Text = "English";

                MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Configurações");
                MainActivity.instance.updateLanguage();
            };

            // Sets the title through the dictionary so it follows the current language.
            MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Configurações");
            return currentView;
        }

        private void dismissAlert()
        {
            exclusionDialog.Dismiss();
        }

        /// <summary>
        /// The empty delegate lets the confirmation's yes button raise the event when nothing is
        /// subscribed.
        /// </summary>
        public event Action FacebookLogout = delegate { };
    }
}
