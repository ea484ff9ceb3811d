using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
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
	public class EditCommitmentFriendsFragment : FriendSelectionFragment
	{
		Commitment mCommitment;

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
			MyFriends userFriends = UserSession.getUserSession().userFriends;
			friends = userFriends.Friends.Where(f => f.id != mCommitment.Admin).ToList();
			foreach (UserFriend friend in friends)
			{
				friend.selected = userFriends.SelectedFriendsForCommitment.Contains(friend);
			}

			return base.OnCreateView(inflater, container, savedInstanceState);
		}

		protected override void next(List<UserFriend> chosen)
		{
			selectForCommitment(chosen, mCommitment.Admin);

			MainActivity.instance.FSMBackFromFragment();
		}
	}
}
