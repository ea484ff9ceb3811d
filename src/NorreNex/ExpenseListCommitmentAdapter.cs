/*
 * Binds a list of Expense objects to list rows. For each row, GetView looks up the expense owner
 * in the current UserSession's friends to show their picture and name. It then shows the expense
 * name and its value, formatted by the helper and prefixed with a dollar sign. Rows alternate
 * between two greys by position.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using Android.App;
using MireZa.BL.Expenses;
using MireZa.BL.Session;

namespace NorreNex {
	public class ExpenseListCommitmentAdapter: BaseAdapter<Expense> {
		private List<Expense> items;
		private Activity context;
		private string userID;
		private View view;

		public ExpenseListCommitmentAdapter (Activity context, List<Expense> items, string DMuserID): base () {
			this.context = context;
			this.items = items;
			userID = DMuserID;
		}

		public override long GetItemId (int position) {
			return position;
		}

		public override Expense this[int position] {
			get { return items [position]; }
		}

		public override Java.Lang.Object GetItem (int position) {
			return base.GetItem (position);
		}

		public override int Count {
			get { return items.Count; }
		}

		public override View GetView (int position, View convertView, ViewGroup parent) {
			view = convertView;
			// The row is inflated anew on every call, so the convertView assigned on the line
			// above is always replaced.
			view = context.LayoutInflater.Inflate (Resource.Layout.DebtListPerUserItem, null);
			var friendProgressBar = view.FindViewById<ProgressBar> (Resource.Id.ProgressBarImageItem);
			friendProgressBar.OffsetLeftAndRight(0);
			Color topBarColor = new Color (51, 51, 51);
			Color bottomBarColor = new Color (67, 67, 67);
			// Even positions get the darker grey (51,51,51) and odd ones the lighter (67,67,67),
			// so positions 0, 1, 2 show dark, light, dark.
			if (position % 2 == 0) {
				view.SetBackgroundColor (topBarColor);
			} else {
				view.SetBackgroundColor (bottomBarColor);
			}

			ImageView profileImage = view.FindViewById<ImageView> (Resource.Id.FriendPictureDebtList);
			TextView FriendName = view.FindViewById<TextView> (Resource.Id.NameFriendProfile);
			TextView CommitmentName = view.FindViewById<TextView> (Resource.Id.NameCommitmentProfile);
			TextView CommitmentValue = view.FindViewById<TextView> (Resource.Id.valueCommitment);

			// The owner is found by the expense's OwnerID, and the same lookup is repeated for the
			// name two lines below.
			string profileImageURL = UserSession.getUserSession().getUserFriend(items[position].OwnerID).ImageUrl;
			profileImage.SetUrlDrawable(profileImageURL);
			FriendName.Text = UserSession.getUserSession().getUserFriend(items[position].OwnerID).name;
			CommitmentName.Text = items [position].Name;
			CommitmentValue.Text = "$" + MireZa.Helper.formatAsNumber(items [position].Value.ToString());
			return view;
		}
	}
}
