using System.Collections.Generic;
using Android.App;
using Android.Views;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;

namespace NorreNex
{
	/// <summary>
	/// Friend picker rows: picture and name. Each bind paints the row from the friend's selected
	/// flag, blue at alpha 0.9 when selected, dark grey at alpha 1 otherwise, because the pickers'
	/// click handlers read the row's alpha.
	/// </summary>
	public class SelectFriendsListAdapter : FriendsListAdapter
	{
		public SelectFriendsListAdapter(Activity context, List<UserFriend> items, Commitment commitment)
			: base(context, items, Resource.Layout.UserSelectionCell, Resource.Id.userSelectCellPicture, Resource.Id.userSelectCellName)
		{
		}

		protected override void bind(View view, UserFriend friend)
		{
			if (friend.selected)
			{
				view.SetBackgroundColor(Android.Graphics.Color.Blue);
				view.Alpha = 0.9f;
			}
			else
			{
				view.SetBackgroundColor(new Android.Graphics.Color(51, 51, 51));
				view.Alpha = 1f;
			}
		}
	}
}
