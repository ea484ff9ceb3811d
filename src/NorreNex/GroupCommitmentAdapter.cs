/*
 * Adapter that shows one row per Commitment in an array, displaying its name in the
 * row_itemcommitment layout. It reuses recycled rows and inflates only when none is given.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;
using MireZa;


namespace NorreNex {
	public class GroupCommitmentAdapter : BaseAdapter<Commitment> {

		private Commitment[] items;
		private Activity context;
		private View view;

		public GroupCommitmentAdapter(Activity context, Commitment[] items) {
			this.context = context;
			this.items = items;
		}
		public override long GetItemId(int position)
		{
			return position;
		}
		public override Commitment this[int position] {
			get { return items[position]; }
		}
		public override Java.Lang.Object GetItem (int position)
		{
			return base.GetItem (position);
		}
		public override int Count {
			// For this one-dimensional array, GetLength(0) is the commitment count.
			get { return items.GetLength(0); }
		}
		public override View GetView(int position, View convertView, ViewGroup parent) {


			view = convertView;



			if (view == null) {
				view = context.LayoutInflater.Inflate(Resource.Layout.row_itemcommitment, null);

			}






			// Item Event Name
			var itemName = view.FindViewById<TextView>(Resource.Id.friends_commitment_name);
			// If the inflated row has no view with this id, the lookup returns null and the name
			// is left unset, so GetView does not fail.
			if (itemName != null) {
				itemName.Text = items [position].Name;
			}


			return view;
		}
	}
}
