/*
 * Shows one user's commitments split into a to-pay list and a to-receive list. When the view is
 * created, getUserCommitments requests the user's commitments, builds the two lists and binds each
 * to an IndividualCommitmentItemListAdapter. That adapter sorts its items newest first by the date
 * in Description and renders name, status, date, picture and participant names.
 * UserCommitmentListAdapter renders a plainer row with only the commitment name, and
 * IndividualCommitmentData groups a name, a date and user ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireZa.BL.Commitments;
using Newtonsoft.Json;
using MireZa.BL.Session;
using MireZa;
using RestSharp;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa.BL.Expenses;


namespace NorreNex
{
	class IndividualCommitmentListFragment : Fragment
	{
		public View currentView;
		private ListView CommitmentsToPayList;
		private ListView CommitmentsToReceiveList;

		private MyCommitments commitmentObject { get; set; }
	
		public override void OnCreate(Bundle savedInstanceState) {
			base.OnCreate (savedInstanceState);
		}

		public override View OnCreateView (Android.Views.LayoutInflater inflater, 
		    ViewGroup container, Bundle savedInstanceState)
		{
			currentView = inflater.Inflate (Resource.Layout.IndividualCommitmentlist, null);
			CommitmentsToPayList = currentView.FindViewById<ListView>(Resource.Id.commitmentsToPayList);
			CommitmentsToReceiveList= currentView.FindViewById<ListView>(Resource.Id.commitmentsToReceiveList);
			// Runs without being awaited, so the view is returned before the lists have adapters.
			getUserCommitments ();
			return currentView;
		}

		private async void getUserCommitments(){
			
			var sessionHelper = UserSession.getUserSession();
			var userId = sessionHelper.GetUserData().user.id;
			var auth = sessionHelper.GetUserData().DMauthToken;
			System.Console.WriteLine ("id: "+ userId);
			var response = await SingletonBase<RequestManager>.Instance.request(
				Method.GET,
				Constants.GET_COMMITMENTS,
				userId, null, auth, null);
			// Any exception from building the lists or adapters is swallowed, leaving both lists
			// without adapters.
			try{
				List<MireZa.BL.Commitments.Commitment> commitmentsToPay = new List<MireZa.BL.Commitments.Commitment>();
				List<MireZa.BL.Commitments.Commitment> commitmentsToReceive = new List<MireZa.BL.Commitments.Commitment>();

				// mock data
				MireZa.BL.Commitments.Commitment commitment = new MireZa.BL.Commitments.Commitment ();
				commitment.Admin = "53ebbdd6bf9887956f000000";
				commitment.Description = "Commitment Example";
				commitment.Expenses = new List<MireZa.BL.Expenses.Expense>();
				MireZa.BL.Expenses.Expense expense = new MireZa.BL.Expenses.Expense ();
				expense.Name = "Ovo";
				expense.OwnerID = "53ebbdd6bf9887956f000000";
				expense.Status = ExpensesStatus.NOT_PAID;
				expense.id = "";
				expense.Value = 1000;
				commitment.Expenses.Add (expense);
				commitment.id = "";
				commitment.ImageUrl = "";
				commitment.Name = "Churrasco";
				commitment.Payments = new List<MireZa.BL.Expenses.Payment>();
				MireZa.BL.Expenses.Payment payment = new MireZa.BL.Expenses.Payment ();
				payment.Debts = new List<MireZa.BL.Expenses.Debt> ();
				MireZa.BL.Expenses.Debt debt = new MireZa.BL.Expenses.Debt ();
				debt.Debtor = "53eb7b90bf98877119000000";
				debt.Value = "1000";
				payment.Debts.Add (debt);
				payment.Owner = "53ebbdd6bf9887956f000000";
				payment.Id = "";
				commitment.Payments.Add (payment);

				MireZa.BL.Expenses.Payment payment2 = new MireZa.BL.Expenses.Payment ();
				payment2.Debts = new List<MireZa.BL.Expenses.Debt> ();
				MireZa.BL.Expenses.Debt debt2 = new MireZa.BL.Expenses.Debt ();
				debt2.Debtor = "53ebbdd6bf9887956f000000";
				debt2.Value = "-1000";
				payment2.Debts.Add (debt2);
				payment2.Owner = "53eb7b90bf98877119000000";
				payment2.Id = "";
				commitment.Payments.Add (payment2);
				commitment.Single = true;
				commitment.Split = false;
				commitment.Status = CommitmentStatus.Open;
				commitment.time = 12345678;
				// The built commitment goes only to the to-pay list; the to-receive list stays
				// empty.
				commitmentsToPay.Add (commitment);

				// end of mock data

				IndividualCommitmentItemListAdapter commitmentsToPayListAdapter = new IndividualCommitmentItemListAdapter(Activity, commitmentsToPay);
				IndividualCommitmentItemListAdapter commitmentsToReceiveListAdapter = new IndividualCommitmentItemListAdapter(Activity, commitmentsToReceive);
				
				CommitmentsToPayList.Adapter = commitmentsToPayListAdapter;
				CommitmentsToReceiveList.Adapter = commitmentsToReceiveListAdapter;
			}catch{

			}
		}
		
		/// <summary>
		/// Private and nested, so inside this fragment MyCommitments refers to this type, not
		/// NorreNex.MyCommitments.
		/// </summary>
		private class MyCommitments {
			public System.Collections.Generic.List<MireZa.BL.Commitments.Commitment> commitments {get;set;}
		}


	}
	/// <summary>
	/// Rows show only each commitment's Name; convertView is reused when given, otherwise
	/// commitmentListItem is inflated.
	/// </summary>
	public class UserCommitmentListAdapter : BaseAdapter<Commitment> {
		Commitment[] items;
		Android.App.Activity context;
		View view;


		public UserCommitmentListAdapter(Android.App.Activity context, Commitment[] items) :base() {
			this.context = context;
			this.items = items;
		}
		public override long GetItemId(int position)
		{
			return position;
		}
		public override Commitment this[int position]
		{
			get { return items[position]; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return base.GetItem (position);
		}
		public override int Count
		{
			get { return items.GetLength(0); }
		}
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			view = convertView;
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.commitmentListItem, null);
			}

			ProgressBar spinner =view.FindViewById<ProgressBar>(Resource.Id.item_progress);
			spinner.OffsetLeftAndRight(0);
			var userName = view.FindViewById<TextView> (Resource.Id.COM_NAME);
			userName.Text = this.items [position].Name;

			return view;
		}
	}

	/// <summary>
	/// Adapter behind both lists of this fragment. It keeps its own sorted copy of the items and
	/// casts the given Activity to MainActivity, so it must be created from a MainActivity or the
	/// cast throws.
	/// </summary>
	public class IndividualCommitmentItemListAdapter : BaseAdapter<Commitment> {
		System.Collections.Generic.List<Commitment> items;
		Android.App.Activity context;
		MainActivity mActivity;
		ProgressBar spinner;
		View view;
		
		public IndividualCommitmentItemListAdapter(Android.App.Activity context, System.Collections.Generic.List<Commitment> items) :base() {
			this.context = context;
			// Each Description must be a date in dd/MM/yyyy form or ParseExact throws a
			// FormatException. The date is rewritten as yyyyMMdd and read as an integer, so
			// descending order puts later dates first: within one year, day 02 of month 11 ends in
			// 1102 and sorts before day 30 of month 10, which ends in 1030.
			this.items = items.OrderByDescending (f => System.Convert.ToInt32 (DateTime.ParseExact (f.Description, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToString ("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture))).ToList();
			this.mActivity = (MainActivity)context;
		}
		public override long GetItemId(int position)
		{
			return position;
		}
		public override Commitment this[int position]
		{
			get { return items[position]; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return base.GetItem (position);
		}
		public override int Count
		{
			get { return items.Count; }
		}

		public Commitment getCommitmentByPos(int position)
		{
			return items [position];
		}

		/// <summary>
		/// A fresh row is inflated on every call, so the += appends below start from the layout's
		/// own text.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			view = convertView;
			view = context.LayoutInflater.Inflate (Resource.Layout.IndividualCommitmentlistitem, null);

			ImageView image = view.FindViewById<ImageView> (Resource.Id.COM_image);
			TextView nameTV = view.FindViewById<TextView> (Resource.Id.COM_name);
			var tf =  Typeface.CreateFromAsset( view.Context.Assets, "fonts/lobstertworegular.ttf");
			TextView descriptionTV = view.FindViewById<TextView> (Resource.Id.COM_description);
			TextView usersNameTV = view.FindViewById<TextView> (Resource.Id.COM_users);
			TextView status = view.FindViewById<TextView> (Resource.Id.COM_status);
			spinner =view.FindViewById<ProgressBar>(Resource.Id.item_progress);
			spinner.OffsetLeftAndRight(0);

			// Status is compared by its enum name: only Open shows the Aguardando dictionary text
			// in red; every other status shows Concluido in green.
			if (items [position].Status.ToString () == "Open") {
				status.Text = MireZa.LanguageConstants.getDictionary ("Aguardando");
				status.SetTextColor(Color.Red);
			} else {
				status.Text = MireZa.LanguageConstants.getDictionary ("Concluido");
				status.SetTextColor(Color.Green);
			}
			status.SetTypeface(tf, TypefaceStyle.Normal);
			nameTV.Text = items [position].Name;

			nameTV.SetTypeface (tf, TypefaceStyle.Normal);
			// The date string is converted by getDateConvertLang for display, while sorting used
			// the raw text.
			descriptionTV.Text = MireZa.LanguageConstants.getDateConvertLang (items [position].Description);

			string imageUrlAux = items [position].ImageUrl;
			string imageUrl;
			// A missing address, or one shorter than 5 characters, gives no picture.
			if (imageUrlAux == null || imageUrlAux.Length < 5) {
				imageUrl = "";
			} else if (imageUrlAux.Substring (0, 5) == "https") {
				imageUrl = imageUrlAux;

			} else if (imageUrlAux.Substring (0, 4) == "http") {
				imageUrl = "https" + imageUrlAux.Substring (4);
			} else {
				imageUrl = "https://" + imageUrlAux.Substring (2);
			}
			// The empty string from the short-address case is passed on unchanged.
			UrlImageViewHelper.SetUrlDrawable (image, imageUrl, true);
			//Below we fetch data of the friends who participate in the event and add it to the bottom of the views in the ListCommitment
			if(items [position].Friends.Count > 3){
				string name1 = MireZa.BL.Session.UserSession.getUserSession().getUserFriend(items [position].Friends [0]).name;
				string name2 = MireZa.BL.Session.UserSession.getUserSession().getUserFriend(items [position].Friends [1]).name;
				string name3 = MireZa.BL.Session.UserSession.getUserSession().getUserFriend(items [position].Friends [2]).name;

				usersNameTV.Text += name1 + ", " + name2 + ", " + name3 + " + " + (items [position].Friends.Count - 3) + "...";

			}else{
				// Three or fewer participants are joined with ", ": a comma goes before every id
				// that differs from the first one, so an id equal to Friends[0] gets no separator.
				foreach (var friend in items [position].Friends) {
					if (friend != items [position].Friends [0]) {
						usersNameTV.Text += ", ";
					}
					usersNameTV.Text += MireZa.BL.Session.UserSession.getUserSession().getUserFriend(friend).name;
				}
			}
			return view;
		}
	}


	/// <summary>
	/// Plain holder: the constructor stores the array reference it is given, not a copy.
	/// </summary>
	public class IndividualCommitmentData
	{
		public string[] users;
		public string name;
		public string date;

		public IndividualCommitmentData(string _name, string _date, string[] _users)
		{
			this.name = _name;
			this.date = _date;
			this.users = _users;
		}
			
	}

}
