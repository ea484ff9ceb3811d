/*
 * Adapter that shows expenses from a list as rows with a name, a formatted value and a remove
 * button. A tap on remove deletes that expense from this adapter's list and from the shared
 * ExpenseList singleton, then redraws the list. Each button's Tag holds its current row position,
 * so a handler attached once still acts on the right expense after its row is recycled.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MireZa.BL.Expenses;
using MireZa;

namespace NorreNex
{

	public class ExpenseListAdapter : BaseAdapter<Expense> {

		private List<Expense> items;
		private Activity context;
		private string userID;
		private View view;
		public event Action delete = delegate {};

		public ExpenseListAdapter(Activity context, List<Expense> items, string DMuserID) {
			this.context = context;
			this.items = items;
			this.userID = DMuserID;
		}
		public override long GetItemId(int position)
		{
			return position;
		}
		public override Expense this[int position] {
			get { return items[position]; }
		}
		public override Java.Lang.Object GetItem (int position)
		{
			return base.GetItem (position);
		}
		public override int Count {
			// The row count is read live from the list, so a removal lowers it before
			// NotifyDataSetChanged redraws.
			get { return items.Count; }
		}
		public override View GetView(int position, View convertView, ViewGroup parent) {

			view = convertView;

			if (view == null) {
				view = context.LayoutInflater.Inflate(Resource.Layout.row_expense, null);
				// The click handler is attached only when the row is inflated, so a recycled row
				// does not gain a second handler.
				var btn_removeExpense = view.FindViewById<Button> (Resource.Id.btn_excluir_usuario_despesa);
				btn_removeExpense.Click += (a, b) => 
				{
					// The position is read from the Tag when the tap happens, not captured when
					// the handler was attached. A row first built for position 0 and later reused
					// for position 4 therefore removes items[4].
					var element = items[(int)btn_removeExpense.Tag];
					items.Remove(element);


					// The same element is also removed from the app-wide expense list, so other
					// code that reads it no longer sees the expense.
					ExpenseList expenseList = MireZa.SingletonBase<ExpenseList>.Instance;
					expenseList.expenseList.Remove (element);

					this.NotifyDataSetChanged ();

				};
			}
			// The Tag is refreshed on every call, including for recycled rows, which keeps it
			// equal to the row's current position.
			view.FindViewById<Button> (Resource.Id.btn_excluir_usuario_despesa).Tag = position;

			var nameExpense = view.FindViewById<TextView>(Resource.Id.text_nome_despesa);
			var valueExpense = view.FindViewById<TextView> (Resource.Id.text_valor_despesa);
			view.Clickable = false;

			nameExpense.Text = items [position].Name;
			// The value is turned into a string first and then passed to the helper for display
			// formatting.
			valueExpense.Text = Helper.formatAsNumber(items [position].Value.ToString());
			return view;
		}
	}
}
