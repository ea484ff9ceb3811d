/*
 * Base for friend lists: GetView reuses or inflates the row layout, lets the subclass's bind fill
 * its own views, then sets the shared picture, loaded from the friend's URL, and the name. The
 * list is kept by reference, not copied.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using MireZa.BL.Contacts;

namespace NorreNex
{
	/// <summary>
	/// A row per friend with the friend's picture and name; the subclass fills in the rest of the
	/// row in bind.
	/// </summary>
	public abstract class FriendsListAdapter : BaseAdapter<UserFriend>
	{
		List<UserFriend> items;
		Activity context;
		int layout, pictureId, nameId;

		protected FriendsListAdapter(Activity context, List<UserFriend> items, int layout, int pictureId, int nameId)
		{
			this.context = context;
			this.items = items;
			this.layout = layout;
			this.pictureId = pictureId;
			this.nameId = nameId;
		}

		public override long GetItemId(int position)
		{
			// The id is just the position, so it does not follow a friend when the list changes.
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
				view = context.LayoutInflater.Inflate(layout, null);
			}

			// bind runs before the picture and name are set, so a subclass cannot overwrite those
			// two views.
			bind(view, items[position]);
			UrlImageViewHelper.SetUrlDrawable(view.FindViewById<ImageView>(pictureId), items[position].ImageUrl, true);
			view.FindViewById<TextView>(nameId).Text = items[position].name;

			return view;
		}

		protected abstract void bind(View view, UserFriend friend);
	}
}
