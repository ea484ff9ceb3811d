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
	public class SelectedFriendsListAdapter : BaseAdapter<UserFriend>
	{
		List<UserFriend> items;
		Activity context;
		Commitment commitment;

		public SelectedFriendsListAdapter(Activity context, List<UserFriend> items, Commitment commitment)
		{
			this.context = context;
			this.items = items;
			this.commitment = commitment;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override UserFriend this[int position]
		{
			get { return items[position]; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return base.GetItem(position);
		}

		public override int Count
		{
			get { return items.Count; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView;
			if (view == null)
			{
				view = context.LayoutInflater.Inflate(Resource.Layout.UserSelectedCell, null);
			}

			float total = 0;
			if (commitment.Expenses != null)
			{
				total = commitment.Expenses.Where(e => e.OwnerID == items[position].id).Sum(e => e.Value);
			}

			UrlImageViewHelper.SetUrlDrawable(view.FindViewById<ImageView>(Resource.Id.userSelectedCellPicture), items[position].ImageUrl, true);
			view.FindViewById<TextView>(Resource.Id.userSelectedCellName).Text = items[position].name;
			view.FindViewById<TextView>(Resource.Id.userSelectedCellValue).Text = "$" + Helper.formatAsNumber(total.ToString());

			return view;
		}
	}
}
