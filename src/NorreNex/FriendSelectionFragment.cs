using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;
using MireZa.BL.Contacts;
using MireZa.BL.Session;

namespace NorreNex
{
	/// <summary>
	/// Friend picker: a tap toggles a friend's selected flag; Next with nobody picked shows an
	/// alert, otherwise hands the picked friends to next. The subclass fills friends before the
	/// view is made.
	/// </summary>
	public abstract class FriendSelectionFragment : Fragment
	{
		protected List<UserFriend> friends;
		SelectFriendsListAdapter listAdapter;
		int layout, listId, textId, buttonId;

		protected FriendSelectionFragment()
			: this(Resource.Layout.CreateCommitmentSelectUsers, Resource.Id.createCommitmentUserSelectList, Resource.Id.textViewSelectAtLEastCreateCommit, Resource.Id.createCommitmentNextButton)
		{
		}

		protected FriendSelectionFragment(int layout, int listId, int textId, int buttonId)
		{
			this.layout = layout;
			this.listId = listId;
			this.textId = textId;
			this.buttonId = buttonId;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(layout, null);

			ListView userList = view.FindViewById<ListView>(listId);
			Button nextButton = view.FindViewById<Button>(buttonId);

			view.FindViewById<TextView>(textId).Text = LanguageConstants.getDictionary("Selecione ao menos uma pessoa");
			nextButton.Text = LanguageConstants.getDictionary("Próximo");

			listAdapter = new SelectFriendsListAdapter(Activity, friends, null);
			userList.Adapter = listAdapter;
			userList.ItemClick += (s, e) =>
			{
				friends[e.Position].selected = !friends[e.Position].selected;
				listAdapter.NotifyDataSetChanged();
			};

			nextButton.Click += (a, b) =>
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

				next(chosen);
			};

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Selecionar amigos");

			return view;
		}

		protected abstract void next(List<UserFriend> chosen);

		/// <summary>
		/// A commitment's members are the picked friends plus the one with this id, who is always
		/// a member; they become SelectedFriendsForCommitment.
		/// </summary>
		protected static void selectForCommitment(List<UserFriend> chosen, string id)
		{
			UserSession session = UserSession.getUserSession();
			UserFriend member = session.getUserFriend(id);
			member.selected = true;
			chosen.Add(member);
			session.userFriends.SelectedFriendsForCommitment = chosen;
		}
	}
}
