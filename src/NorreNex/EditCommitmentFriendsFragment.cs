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
	/// Re-picks the members of a money commitment being edited, starting from the members in
	/// SelectedFriendsForCommitment. The commitment's admin is not offered and always stays a
	/// member. Next goes back to the edit form, which reads the new selection.
	/// </summary>
	public class EditCommitmentFriendsFragment : Fragment
	{
		Commitment mCommitment;
		List<UserFriend> friends;
		SelectFriendsListAdapter listAdapter;

		public EditCommitmentFriendsFragment(Commitment commitment, ItemCommitment itemCommitment)
		{
			mCommitment = commitment;
		}

		/// <summary>
		/// The selection is read here, not in the constructor: the edit form writes it only after
		/// switching to this screen.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.CreateCommitmentSelectUsers, null);

			ListView userList = view.FindViewById<ListView>(Resource.Id.createCommitmentUserSelectList);
			Button nextButton = view.FindViewById<Button>(Resource.Id.createCommitmentNextButton);

			view.FindViewById<TextView>(Resource.Id.textViewSelectAtLEastCreateCommit).Text = LanguageConstants.getDictionary("Selecione ao menos uma pessoa");
			nextButton.Text = LanguageConstants.getDictionary("Próximo");

			MyFriends userFriends = UserSession.getUserSession().userFriends;
			friends = userFriends.Friends.Where(f => f.id != mCommitment.Admin).ToList();
			foreach (UserFriend friend in friends)
			{
				friend.selected = userFriends.SelectedFriendsForCommitment.Contains(friend);
			}

			listAdapter = new SelectFriendsListAdapter(Activity, friends, mCommitment);
			userList.Adapter = listAdapter;
			userList.ItemClick += (s, e) =>
			{
				friends[e.Position].selected = !friends[e.Position].selected;
				listAdapter.NotifyDataSetChanged();
			};

			nextButton.Click += (a, b) => next();

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Selecionar amigos");

			return view;
		}

		void next()
		{
			List<UserFriend> chosen = friends.Where(f => f.selected).ToList();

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

			UserSession session = UserSession.getUserSession();
			UserFriend admin = session.getUserFriend(mCommitment.Admin);
			admin.selected = true;
			chosen.Add(admin);
			session.userFriends.SelectedFriendsForCommitment = chosen;

			MainActivity.instance.FSMBackFromFragment();
		}
	}
}
