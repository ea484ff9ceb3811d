/*
 * Adapter that fills a list with one row per UserFriend, using the row_friends layout. The row
 * shows only the friend's name. GetView looks up the picture, quantity and progress-bar views each
 * time it fills a row.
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

	public class CommitmentDataInputAdapter : BaseAdapter<UserFriend> {

		private UserFriend[] items;
		private Activity context;
		private ProgressBar spinner;
		private View view;

		public CommitmentDataInputAdapter(Activity context, UserFriend[] items) {
			this.context = context;
			this.items = items;
		}
		public override long GetItemId(int position)
		{
			return position;
		}
		public override UserFriend this[int position] {
			get { return items[position]; }
		}
		public override Java.Lang.Object GetItem (int position)
		{
			return base.GetItem (position);
		}
		public override int Count {
			// For this one-dimensional array, GetLength(0) equals items.Length, so the list has
			// one row per friend.
			get { return items.GetLength(0); }
		}
		public override View GetView(int position, View convertView, ViewGroup parent) {

			// The field is overwritten on every call, so it only ever refers to the row returned
			// most recently.
			view = convertView;
			if (view == null) {
				// A recycled row passed in as convertView is reused, so a layout is inflated only
				// when none is available.
				view = context.LayoutInflater.Inflate(Resource.Layout.row_friends, null);
			}
			var imageItem = view.FindViewById<ImageView>(Resource.Id.picture_usuario_convidado);
			var nameItem = view.FindViewById<TextView>(Resource.Id.nome_usuario_convidado);
			var quantity = view.FindViewById<TextView> (Resource.Id.quantidade_usuario_convidado);
			spinner = view.FindViewById<ProgressBar> (Resource.Id.progressBarHome1);
			spinner.OffsetLeftAndRight (0);


			// Rows map to array entries by index, so row 3 shows items[3].name.
			nameItem.Text = items[position].name;

			return view;
		}
	}
}
