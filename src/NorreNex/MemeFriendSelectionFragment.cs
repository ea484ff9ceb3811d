using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;
using MireZa.BL.Session;

namespace NorreNex
{
	/// <summary>
	/// Picks which members of the commitment receive the reminder meme (the user is not offered),
	/// stores them in SelectedFriendForMeme and goes on to the meme editor.
	/// </summary>
	public class MemeFriendSelectionFragment : Fragment
	{
		Commitment mCommitment;
		List<UserFriend> members;
		SelectFriendsListAdapter listAdapter;

		public MemeFriendSelectionFragment(Commitment commitment, ItemCommitment itemCommitment)
		{
			mCommitment = commitment;
		}

		/// <summary>
		/// Members whose id is not among the session's friends are left out. The picks are set up
		/// once, so they survive coming back from the editor.
		/// </summary>
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			UserSession session = UserSession.getUserSession();
			members = mCommitment.Friends
				.Where(id => id != session.userInfo.user.id)
				.Select(id => session.getUserFriend(id))
				.Where(f => f != null)
				.ToList();
			foreach (UserFriend member in members)
			{
				member.selected = false;
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.CreateCommitmentSelectUsersShare, null);

			ListView userList = view.FindViewById<ListView>(Resource.Id.createCommitmentUserSelectListShare);
			Button nextButton = view.FindViewById<Button>(Resource.Id.shareMemeWithFriendsButton);

			view.FindViewById<TextView>(Resource.Id.textViewSelectAtLeastOne).Text = LanguageConstants.getDictionary("Selecione ao menos uma pessoa");
			nextButton.Text = LanguageConstants.getDictionary("Próximo");

			listAdapter = new SelectFriendsListAdapter(Activity, members, mCommitment);
			userList.Adapter = listAdapter;
			userList.ItemClick += (s, e) =>
			{
				members[e.Position].selected = !members[e.Position].selected;
				listAdapter.NotifyDataSetChanged();
			};

			nextButton.Click += (a, b) =>
			{
				List<UserFriend> chosen = members.Where(f => f.selected).ToList();

				if (chosen.Count == 0)
				{
					AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
					AlertDialog alertDialog = builder.Create();
					alertDialog.SetTitle(LanguageConstants.getDictionary("Alerta"));
					alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
					alertDialog.SetMessage(LanguageConstants.getDictionary("Selecione ao menos uma pessoa"));
					alertDialog.SetButton("Ok", (s, ev) => { alertDialog.Dismiss(); });
					alertDialog.Show();
					return;
				}

				UserSession.getUserSession().userFriends.SelectedFriendForMeme = chosen;
				MainActivity.instance.FSMAdvanceToFromFragment(MainStates.REMINDERMEME);
			};

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Selecionar amigos");

			return view;
		}
	}
}
