/*
 * Shows the expenses stored for one member and lets the user add new ones on the same screen.
 * OnCreate keeps the argument bundle, which ArgumentsFor can build, and OnCreateView reads the
 * name, image URL and DMId from it. Expenses whose OwnerID matches DMId are copied from the shared
 * ExpenseList singleton into a local list that backs the list adapter. Each added expense goes
 * into both lists. formatExpenseValue reformats the value field on every text change.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;
using System.Collections.Generic;
using Android.Content;
using Android.Net;
using Android.Text;
using Android.Provider;
using System.IO;
using Android.Views.InputMethods;
using MireZa;
using MireZa.BL.Expenses;
using MireZa.BL.Session;

namespace NorreNex
{

	public class CreateCommitmentExpenseListFragment : Fragment
	{
		public View currentView;
		private ImageView _imageView;
		private Bundle args;
		private MainActivity mActivity;
		private EditText expenseValue;
		/// <summary>
		/// Guards formatExpenseValue against reacting to its own Text assignment.
		/// </summary>
		private string lastValue = "";
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			args = Arguments;
			mActivity = (MainActivity)Activity;

		}

		/// <summary>
		/// The arguments this screen reads for a member: name, imgurl and DMId.
		/// </summary>
		public static Bundle ArgumentsFor(MireZa.BL.Contacts.UserFriend friend)
		{
			var args = new Bundle();
			args.PutString("name", friend.name);
			args.PutString("imgurl", friend.ImageUrl);
			args.PutString("DMId", friend.id);
			return args;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{

			currentView = inflater.Inflate(Resource.Layout.CreateCommitmentExpenseListFragment, null);

			ListView expensesList = currentView.FindViewById<ListView> (Resource.Id.expensesList);
			TextView eventTitle = currentView.FindViewById<TextView> (Resource.Id.expense_event_title);
			ImageView imageView = currentView.FindViewById<ImageView> (Resource.Id.expense_image);
			Button btnAddCustomExpense = currentView.FindViewById<Button>(Resource.Id.customExpenseListBtn);

			EditText expenseName = currentView.FindViewById<EditText>(Resource.Id.expense_name);
			expenseValue = currentView.FindViewById<EditText> (Resource.Id.expense_value);

			TextView expenseNameTitle = currentView.FindViewById<TextView> (Resource.Id.expense_name_title);
			TextView expenseValueTitle = currentView.FindViewById<TextView> (Resource.Id.expense_value_title);

			expenseValue.TextChanged += formatExpenseValue;
			btnAddCustomExpense.Text = MireZa.LanguageConstants.getDictionary ("Adicionar despesa");
			expenseNameTitle.Text = MireZa.LanguageConstants.getDictionary ("Nome");
			expenseValueTitle.Text = MireZa.LanguageConstants.getDictionary ("Valor");

			eventTitle.Text = args.GetString ("name");
			UrlImageViewHelper.SetUrlDrawable (imageView, args.GetString ("imgurl"), true);
			string DMId = args.GetString ("DMId");
			expensesList.FastScrollEnabled = true;

			var mExpenses = new List<Expense>();

			// A null shared list is replaced by an empty one so the Add in the click handler has a
			// list to append to, and this screen then starts empty. Otherwise only entries whose
			// OwnerID equals DMId are shown.
			if (SingletonBase<ExpenseList>.Instance.expenseList == null) {
				SingletonBase<ExpenseList>.Instance.expenseList = new System.Collections.Generic.List<Expense> ();
			} else {
				foreach (Expense exp in SingletonBase<ExpenseList>.Instance.expenseList) {
					if (exp.OwnerID == DMId) {
						mExpenses.Add (exp);
					}
				}
			}
			// The handler reads expensesList.Adapter, which is assigned after this registration.
			// It only runs on a click, and by then OnCreateView has set the adapter.
			btnAddCustomExpense.Click += (object a, EventArgs b) => {
				// Assigning Text raises TextChanged, so an empty value passes through
				// formatExpenseValue before it is parsed.
				if(string.IsNullOrEmpty(expenseValue.Text))
					expenseValue.Text = "0";
				
				if(expenseName.Text != ""){
				Expense newExpense = new Expense();
				newExpense.Name = expenseName.Text;
				
					// Dots are removed before parsing, so "1.234" becomes 1234. Only the name is
					// checked, so a name alone is enough to add an expense.
					newExpense.Value = float.Parse(expenseValue.Text.Replace(".", ""));
					
				newExpense.Status = ExpensesStatus.NOT_PAID;
					newExpense.OwnerID = args.GetString("DMId");
				
				SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList.Add(newExpense);
				// The local list is the one the adapter holds, so adding to it and notifying
				// refreshes the rows without rebuilding the adapter.
				mExpenses.Add(newExpense);
				((ExpenseListAdapter)expensesList.Adapter).NotifyDataSetChanged();
				
				// Clearing the fields readies the form for the next expense, and the value field
				// again goes through formatExpenseValue.
				expenseValue.Text = "";
				expenseName.Text = "";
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

			expensesList.Adapter = new ExpenseListAdapter (Activity, mExpenses, DMId);

			_imageView = currentView.FindViewById<ImageView>(Resource.Id.expense_image);

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = MireZa.LanguageConstants.getDictionary("Adicionar despesa");

			return currentView;
		}

		public void setImage (Android.Net.Uri uri)
		{
			_imageView.SetImageURI(uri);
		}

		//formats text
		private void formatExpenseValue(object sender, TextChangedEventArgs args)
		{
			if(expenseValue.Text == lastValue)
				return;

			// Every dot and comma is dropped, so "1.234,5" becomes "12345", and the rest is handed
			// to Helper.formatAsNumber.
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
			// lastValue has to be set before Text, so the nested TextChanged call stops at the
			// check above.
			lastValue = formattedString;
			expenseValue.Text = formattedString;
			// Replacing the text resets the cursor, so it is moved to the end and further typing
			// keeps appending.
			expenseValue.SetSelection(expenseValue.Text.Length);
		}
	}
}
