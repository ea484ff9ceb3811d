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
	/// First step of a commitment: pick the friends taking part. The user joins the picked friends
	/// in SelectedFriendsForCommitment. A new commitment goes on to the choice between money and
	/// items; an item commitment being edited starts with its members picked and goes back to its
	/// form.
	/// </summary>
	public class CreateCommitmentFragment : Fragment
	{
		ItemCommitment mItemCommitment;
		List<UserFriend> friends;
		SelectFriendsListAdapter listAdapter;

		public CreateCommitmentFragment(Commitment commitment, ItemCommitment itemCommitment)
		{
			mItemCommitment = itemCommitment;
		}

		/// <summary>
		/// The picks are set up once, so they survive coming back to this screen.
		/// </summary>
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			UserSession session = UserSession.getUserSession();
			UserFriend me = session.getUserFriend(session.userInfo.user.id);
			friends = session.userFriends.Friends.Where(f => f != me).ToList();

			foreach (UserFriend friend in friends)
			{
				friend.selected = mItemCommitment != null &&
					(mItemCommitment.ownerList.Contains(friend.id) || mItemCommitment.debtorList.Contains(friend.id));
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.CreateCommitmentSelectUsers, null);

			ListView userList = view.FindViewById<ListView>(Resource.Id.createCommitmentUserSelectList);
			Button nextButton = view.FindViewById<Button>(Resource.Id.createCommitmentNextButton);

			view.FindViewById<TextView>(Resource.Id.textViewSelectAtLEastCreateCommit).Text = LanguageConstants.getDictionary("Selecione ao menos uma pessoa");
			nextButton.Text = LanguageConstants.getDictionary("Próximo");

			listAdapter = new SelectFriendsListAdapter(Activity, friends, null);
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
			UserFriend me = session.getUserFriend(session.userInfo.user.id);
			me.selected = true;
			chosen.Add(me);
			session.userFriends.SelectedFriendsForCommitment = chosen;

			// No state change here: the choice screen's next Advance must start from
			// NEWCOMMITMENTSTEP1, the state with a transition to NEWCOMMITMENTSTEPWITHPAY.
			if (mItemCommitment != null)
			{
				MainActivity.instance.editItemCommitmentdataInput(mItemCommitment);
			}
			else
			{
				MainActivity.instance.SwitchScreens(new ChooseItemOrPaymentCommitment(), true, false);
			}
		}
	}
}
