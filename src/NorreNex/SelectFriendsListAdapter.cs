using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;

namespace NorreNex
{
	/// <summary>
	/// Friend picker rows: picture and name. Each bind paints the row from the friend's selected
	/// flag, blue at alpha 0.9 when selected, dark grey at alpha 1 otherwise, because the pickers'
	/// click handlers read the row's alpha.
	/// </summary>
	public class SelectFriendsListAdapter : BaseAdapter<UserFriend>
	{
		List<UserFriend> items;
		Activity context;

		public SelectFriendsListAdapter(Activity context, List<UserFriend> items, Commitment commitment)
		{
			this.context = context;
			this.items = items;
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
				view = context.LayoutInflater.Inflate(Resource.Layout.UserSelectionCell, null);
			}

			if (items[position].selected)
			{
				view.SetBackgroundColor(Android.Graphics.Color.Blue);
				view.Alpha = 0.9f;
			}
			else
			{
				view.SetBackgroundColor(new Android.Graphics.Color(51, 51, 51));
				view.Alpha = 1f;
			}

			UrlImageViewHelper.SetUrlDrawable(view.FindViewById<ImageView>(Resource.Id.userSelectCellPicture), items[position].ImageUrl, true);
			view.FindViewById<TextView>(Resource.Id.userSelectCellName).Text = items[position].name;

			return view;
		}
	}
}
