using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;

namespace NorreNex
{
	/// <summary>
	/// Shown after login when the user has no friends on Memery yet; the button raises goToInvite.
	/// </summary>
	public class InviteFriendsFragment : Fragment
	{
		public event Action goToInvite = delegate { };

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.InviteFriends, null);

			Button inviteButton = view.FindViewById<Button>(Resource.Id.inviteLandingButton);

			view.FindViewById<TextView>(Resource.Id.inviteUserMessage).Text = LanguageConstants.getDictionary("Convite seus amigos para o Memery");
			inviteButton.Text = LanguageConstants.getDictionary("Convidar amigos");
			inviteButton.Click += (a, b) => goToInvite();

			return view;
		}
	}
}
