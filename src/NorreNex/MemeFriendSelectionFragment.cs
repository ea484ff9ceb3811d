using System.Collections.Generic;
using System.Linq;
using Android.OS;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;
using MireZa.BL.Session;

namespace NorreNex
{
	/// <summary>
	/// Picks which members of the commitment receive the reminder meme (the user is not offered),
	/// stores them in SelectedFriendForMeme and goes on to the meme editor.
	/// </summary>
	public class MemeFriendSelectionFragment : FriendSelectionFragment
	{
		Commitment mCommitment;

		public MemeFriendSelectionFragment(Commitment commitment, ItemCommitment itemCommitment)
			: base(Resource.Layout.CreateCommitmentSelectUsersShare, Resource.Id.createCommitmentUserSelectListShare, Resource.Id.textViewSelectAtLeastOne, Resource.Id.shareMemeWithFriendsButton)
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
			friends = mCommitment.Friends
				.Where(id => id != session.userInfo.user.id)
				.Select(id => session.getUserFriend(id))
				.Where(f => f != null)
				.ToList();
			foreach (UserFriend member in friends)
			{
				member.selected = false;
			}
		}

		protected override void next(List<UserFriend> chosen)
		{
			UserSession.getUserSession().userFriends.SelectedFriendForMeme = chosen;
			MainActivity.instance.FSMAdvanceToFromFragment(MainStates.REMINDERMEME);
		}
	}
}
