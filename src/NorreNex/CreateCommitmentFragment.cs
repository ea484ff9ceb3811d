using System.Collections.Generic;
using System.Linq;
using Android.OS;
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
	public class CreateCommitmentFragment : FriendSelectionFragment
	{
		ItemCommitment mItemCommitment;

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

		protected override void next(List<UserFriend> chosen)
		{
			selectForCommitment(chosen, UserSession.getUserSession().userInfo.user.id);

			// The choice between money and items has its own state, NEWCOMMITMENTSTEPCHOOSE, so Back
			// from it returns to this picker in NEWCOMMITMENTSTEP1; an item being edited goes on from here.
			if (mItemCommitment != null)
			{
				MainActivity.instance.editItemCommitmentdataInput(mItemCommitment);
			}
			else
			{
				MainActivity.instance.FSMAdvanceToFromFragment(MainStates.NEWCOMMITMENTSTEPCHOOSE);
				MainActivity.instance.SwitchScreens(new ChooseItemOrPaymentCommitment(), true, false);
			}
		}
	}
}
