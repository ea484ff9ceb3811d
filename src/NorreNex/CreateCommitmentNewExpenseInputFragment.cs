/*
 * Presents a form for a single new expense with a name and a value, and adds it to the shared
 * ExpenseList singleton with its owner taken from DMId in the argument bundle. Confirm checks the
 * name, stores the expense as NOT_PAID and goes back through FSMBackFromFragment. Cancel goes back
 * without storing anything. formatExpenseValue, together with lastValue, reformats the value field
 * on each text change.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Text;
using Android.Util;
using MireZa.BL.Expenses;

namespace NorreNex
{
	public class CreateCommitmentNewExpenseInputFragment : Fragment
	{
		public View currentView;

		private Bundle args;
		private MainActivity mActivity;
		private EditText expenseValue;
		private Button confirmButton;
		private Button cancelButton;
		private string lastValue = "";
		private bool hasBeenRequested;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			args = Arguments;
			mActivity = (MainActivity)Activity;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			currentView = inflater.Inflate(Resource.Layout.CreateNewCommitmentNewExpenseInput, null);

			EditText expenseName = currentView.FindViewById<EditText> (Resource.Id.expense_name);
			expenseValue = currentView.FindViewById<EditText> (Resource.Id.expense_value);

			TextView expenseNameTitle = currentView.FindViewById<TextView> (Resource.Id.expense_name_title);
			TextView expenseValueTitle = currentView.FindViewById<TextView> (Resource.Id.expense_value_title);
			TextView title = currentView.FindViewById<TextView> (Resource.Id.expense_input_title);

			confirmButton = currentView.FindViewById<Button>(Resource.Id.confirm_expense);
			cancelButton = currentView.FindViewById<Button>(Resource.Id.cancel_expense);

			expenseValue.TextChanged += formatExpenseValue;
			title.Text = MireZa.LanguageConstants.getDictionary ("Adicione a despesa desejada");
			expenseNameTitle.Text = MireZa.LanguageConstants.getDictionary ("Nome");
			expenseValueTitle.Text = MireZa.LanguageConstants.getDictionary ("Valor");
			confirmButton.Text = MireZa.LanguageConstants.getDictionary ("Confirmar");
			cancelButton.Text = MireZa.LanguageConstants.getDictionary ("Cancelar");
					
			confirmButton.Click += (object sender, EventArgs e) => {
				// Setting "0" raises TextChanged, so the value is reformatted before parsing.
				if(string.IsNullOrEmpty(expenseValue.Text))
					expenseValue.Text = "0";

				// Only the name is checked, because the value was filled in just above.
				if(expenseName.Text != ""){
				Expense newExpense = new Expense();
				newExpense.Name = expenseName.Text;

					// Dots are stripped first, so "2.500" parses as 2500.
					newExpense.Value = float.Parse(expenseValue.Text.Replace(".", ""));

				newExpense.Status = ExpensesStatus.NOT_PAID;
					newExpense.OwnerID = args.GetString("DMId");

				MireZa.SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList.Add(newExpense);
				// The screen is left only after the expense is stored. An empty name keeps the
				// user here and shows an alert instead.
				mActivity.FSMBackFromFragment();
				}
					else
				{
					AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
					AlertDialog alertDialog = builder.Create();
					alertDialog.SetTitle(MireZa.LanguageConstants.getDictionary("Alerta"));
					alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
					alertDialog.SetMessage(MireZa.LanguageConstants.getDictionary("Por favor insira os dados corretamente"));
					alertDialog.SetButton("Ok", (s, ev) => {alertDialog.Dismiss();});
					alertDialog.Show();
				}
			};

			cancelButton.Click += (object sender, EventArgs e) => {
				mActivity.FSMBackFromFragment();
			};

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = MireZa.LanguageConstants.getDictionary("Adicionar despesa");

			return currentView;
		}

		//formats text
		private void formatExpenseValue(object sender, TextChangedEventArgs args)
		{
			// Returns when the text is the value this method just wrote, which stops the recursion
			// that its own assignment would cause.
			if(expenseValue.Text == lastValue)
				return;

			// Removes dots and commas before Helper.formatAsNumber formats the rest, so "12,50"
			// becomes "1250".
			var cleanString = "";
			var field = expenseValue.Text;
			for(var i=0; i < field.Length; i++)
			{
				char character = field[i];
				var cString = character.ToString();
				if(!cString.Equals(".") && !cString.Equals(","))
					cleanString += cString;
			}

			var formattedString = MireZa.Helper.formatAsNumber(cleanString);
			// lastValue must be updated before Text, so the nested TextChanged call matches it and
			// returns.
			lastValue = formattedString;
			expenseValue.Text = formattedString;
			// Moves the cursor to the end of the reformatted text.
			expenseValue.SetSelection(expenseValue.Text.Length);
		}
	}
}
