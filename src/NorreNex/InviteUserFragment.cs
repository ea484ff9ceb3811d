/*
 * Fragment that shows a localized invitation heading and button. A tap on the button opens the
 * system share chooser with a plain-text invitation message. It also shows the action bar and sets
 * its title when the view is created.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using MireZa;
using MireZa.BL.Contacts;
using System.Collections.Generic;


namespace NorreNex {
	public class InviteUserFragment : Fragment {

		Button btnInvite;
		EditText emailField;
		TextView textInvite;
		private List<string> emailList = new List<string>();



		private bool hasBeenValidated = false;
		private bool friendHasBeenInvited = false;

		private List<string> friendsInvited;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view =  inflater.Inflate (Resource.Layout.inviteuser, null);
			// The action bar is shown explicitly, so it is visible on this screen even if an
			// earlier screen hid it.
			this.Activity.ActionBar.Show();

			textInvite = view.FindViewById<TextView> (Resource.Id.connect_with_friends);
			textInvite.Text = LanguageConstants.getDictionary ("Convite seus amigos para o Memery");

			btnInvite = view.FindViewById<Button> (Resource.Id.btninviteid);
			btnInvite.Text = LanguageConstants.getDictionary ("Convidar Amigos");
			// The button only starts sharing; all the message content is built inside sendInvite.
			btnInvite.Click += (object sender, EventArgs e) => sendInvite ();

			MainActivity.instance.checkMenu ();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary ("Convidar amigos");

			return view;
		}

		public void sendInvite(){

			// The message is made of two localized strings joined by a newline: the invitation
			// sentence, then the text for the "LinkInvite" key.
			string congrazFriends = LanguageConstants.getDictionary ("Você foi convidado a participar do Memery - Social Events.") + "\n" + LanguageConstants.getDictionary ("LinkInvite");

			// ActionSend with type text/plain lets any installed app that accepts shared text
			// receive the invitation.
			var intent = new Intent (Intent.ActionSend);
			intent.SetType ("text/plain");
			intent.PutExtra (Intent.ExtraSubject, LanguageConstants.getDictionary ("Convidar Amigos"));
			intent.PutExtra (Intent.ExtraText, congrazFriends);


			// CreateChooser makes the picker appear every time, even if the user has set a default
			// app for sharing text.
			StartActivity (Intent.CreateChooser (intent, LanguageConstants.getDictionary("Convidar Amigos")));
		}

	}
}
