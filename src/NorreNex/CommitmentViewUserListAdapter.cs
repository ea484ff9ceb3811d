/*
 * Adapter that lists User entries by name in the row_friends layout. It reuses recycled rows and
 * inflates new ones only when needed. Each row's text is taken from the user at the same index in
 * the array it was built with.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MireZa.BL.Contacts;

namespace NorreNex
{

	public class CommitmentViewUserListAdapter : BaseAdapter<User> {

		private User[] items;
		private Activity context;
		private ProgressBar spinner;
		private View view;

		public CommitmentViewUserListAdapter(Activity context, User[] items) {
			this.context = context;
			this.items = items;
		}
		public override long GetItemId(int position)
		{
			return position;
		}
		public override User this[int position] {
			get { return items[position]; }
		}
		public override Java.Lang.Object GetItem (int position)
		{
			return base.GetItem (position);
		}
		public override int Count {
			// GetLength(0) on this one-dimensional array is its length, so there is one row per
			// user.
			get { return items.GetLength(0); }
		}
		public override View GetView(int position, View convertView, ViewGroup parent) {

			view = convertView;
			if (view == null) {
				// Inflation happens only when Android passes no recycled row to reuse.
				view = context.LayoutInflater.Inflate(Resource.Layout.row_friends, null);
			}
			var nameItem = view.FindViewById<TextView>(Resource.Id.nome_usuario_convidado);
			spinner = view.FindViewById<ProgressBar> (Resource.Id.progressBarHome1);
			spinner.OffsetLeftAndRight (0);

		
			// Each row shows the Name of the user at the same index, so position 0 shows
			// items[0].Name.
			nameItem.Text = items[position].Name;

			return view;
		}
	}
}
