using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using MireZa;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;

namespace NorreNex
{
	/// <summary>
	/// Members of the commitment being filled in: picture, name and the total of the expenses each
	/// one paid, read from the commitment's Expenses (values in cents; a null list counts as none).
	/// </summary>
	public class SelectedFriendsListAdapter : FriendsListAdapter
	{
		Commitment commitment;

		public SelectedFriendsListAdapter(Activity context, List<UserFriend> items, Commitment commitment)
			: base(context, items, Resource.Layout.UserSelectedCell, Resource.Id.userSelectedCellPicture, Resource.Id.userSelectedCellName)
		{
			this.commitment = commitment;
		}

		protected override void bind(View view, UserFriend friend)
		{
			float total = 0;
			if (commitment.Expenses != null)
			{
				total = commitment.Expenses.Where(e => e.OwnerID == friend.id).Sum(e => e.Value);
			}

			view.FindViewById<TextView>(Resource.Id.userSelectedCellValue).Text = "$" + Helper.formatAsNumber(total.ToString());
		}
	}
}
