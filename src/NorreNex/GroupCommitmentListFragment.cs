/*
 * Fragment that shows the user's open commitments in two lists: those with values and item
 * commitments without values. Two buttons switch which list is visible. When the view is created,
 * the commitments are fetched over REST and parsed from JSON. Only those with status Open are
 * kept, and the session loads the users they involve before each adapter is attached. Tapping a
 * row moves the main activity's state machine to the matching balance state and switches to a
 * balance fragment for that commitment.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using MireZa;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using MireZa.BL.Commitments;
using MireZa.BL.Session;
using Android.Graphics;

namespace NorreNex {
	class GroupCommitmentListFragment : Fragment
	{

		/// <summary>
		/// JSON shape for the commitments response; its list property is what parseResponse fills.
		/// </summary>
		private class MyCommitments {
			public List<Commitment> commitments { get; set;}
			public MyCommitments()
			{

			} 
		}
		/// <summary>
		/// JSON shape for the item-commitments response.
		/// </summary>
		private class MyItemCommitments {
			public List<ItemCommitment> itemCommitments { get; set;}
			public MyItemCommitments()
			{

			} 
		}

		public View currentView;

		private ListView individualCommitmentsList;
		private ListView noValueCommitmentList;

		private IndividualCommitmentItemListAdapter individualCommitmentsListAdapter;
		private NoValueCommitmentItemListAdapter noValueCommitmentListAdapter;


		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			currentView = inflater.Inflate(Resource.Layout.groupcommit, null);
			individualCommitmentsList = currentView.FindViewById<ListView>(Resource.Id.equilibrarcontaindividualList);
			noValueCommitmentList = currentView.FindViewById<ListView>(Resource.Id.novalue_list);
			currentView.FindViewById<Button>(Resource.Id.withValueCommit).Click += delegate { displayWithvalue(); };
			currentView.FindViewById<Button>(Resource.Id.withoutValueCommit).Click += delegate { displayNoValue(); };


			// The data loads asynchronously, so the view is returned at once and the lists stay
			// empty until the requests complete and the adapters are set.
			getUserCommitments ();

			return currentView;


		}

		void displayWithvalue(){

			individualCommitmentsList.Visibility= Android.Views.ViewStates.Visible;
			// Invisible hides the other list but keeps the space it takes in the layout.
			noValueCommitmentList.Visibility= Android.Views.ViewStates.Invisible;
		}


		void displayNoValue(){

			individualCommitmentsList.Visibility= Android.Views.ViewStates.Invisible;
			noValueCommitmentList.Visibility= Android.Views.ViewStates.Visible;


		}
		/// <summary>
		/// The two requests run one after the other, each with the user id as the first parameter
		/// and the auth token as the header. A caller gets no awaitable task back from this method.
		/// </summary>
		public async void  getUserCommitments (){


			UserSession userSession = UserSession.getUserSession ();
			string dmUserId = userSession.GetUserData ().user.id;
			string dmUserAuth = userSession.GetUserData ().DMauthToken;



			// The same user id and auth token from the current session are sent with both
			// requests.
			var getCommitmentsTask = RequestManager.Instance.request (RestSharp.Method.GET, Constants.GET_COMMITMENTS, dmUserId, parameter2: null, header: dmUserAuth, data: null);
			var response = await getCommitmentsTask;
			// A failed request's empty or unparsable response, or one without the list, lists none.
			MyCommitments cmt = Helper.parseResponse<MyCommitments> (response);
			System.Console.WriteLine (cmt?.commitments);
			var comAll = cmt?.commitments ?? new List<Commitment> ();
			var comOpen = new List<Commitment>();

			foreach(Commitment  comm in comAll){
				// Status is compared by its string form, so only a status whose text is exactly
				// "Open" is kept. Other statuses are left out of both lists.
				if (comm.Status.ToString () == "Open") {
					comOpen.Add (comm);
				}
			}

			// Members the session does not know yet are fetched, so the rows can show their names.
			await userSession.getUsersForCommitment(comOpen.SelectMany(c => c.Friends));
			individualCommitmentsListAdapter = new IndividualCommitmentItemListAdapter(this.Activity, comOpen  );
			individualCommitmentsList.Adapter = individualCommitmentsListAdapter;
			individualCommitmentsList.ItemClick += (sender, args) => {
				SelectItemGroupCommit(sender, args.Position);
			};

			// Item commitments are fetched only after the first list has been filled, so the
			// with-value list can appear before this second request ends.
			var getItemCommitmentsTask = RequestManager.Instance.request (RestSharp.Method.GET, Constants.GET_ITEMCOMMITMENTS, dmUserId, parameter2: null, header: dmUserAuth, data: null); 

			var responseItem = await getItemCommitmentsTask;

			// As with the first response, a missing result or list turns into an empty list.
			var myItemComm = Helper.parseResponse<MyItemCommitments> (responseItem)?.itemCommitments ?? new List<ItemCommitment> ();
			var myItemCommOpen = new List<ItemCommitment>();


			foreach (ItemCommitment itemComm in myItemComm) {
				if (itemComm.Status.ToString () == "Open") {
					myItemCommOpen.Add (itemComm);
				}
			}
			// The involved users are loaded before the adapter is built, so each row can show the
			// names of its people.
			await userSession.getUsersForCommitment(myItemCommOpen.SelectMany(c => c.Friends));
			noValueCommitmentListAdapter = new NoValueCommitmentItemListAdapter(this.Activity, myItemCommOpen);
			noValueCommitmentList.Adapter = noValueCommitmentListAdapter;
			noValueCommitmentList.ItemClick += (sender, args) => {
				SelectItemNoValueCommit(sender, args.Position);
			};

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Compromissos") ;
			// When loading ends, the list of commitments with values is the one shown.
			displayWithvalue();
		}






		private void SelectItemGroupCommit(object s, int pos){
			// The commitment comes from the adapter by row position, so the position must index
			// the list the adapter was built with.
			var balance = new CommitmentBalanceFragment (individualCommitmentsListAdapter.getCommitmentByPos (pos));
			// The state machine is advanced before the screen switch, so the activity is already
			// in the balance state when the new fragment appears.
			MainActivity.instance.FSMAdvanceToFromFragment (MainStates.COMMITMENTBALANCE);
			MainActivity.instance.SwitchScreens (balance, true, false);
		}
		private void SelectItemNoValueCommit(object s, int pos){
			var balance = new ItemCommitmentBalanceFragment (noValueCommitmentListAdapter.getCommitmentByPos (pos));
			MainActivity.instance.FSMAdvanceToFromFragment (MainStates.ITEMCOMMITMENTBALANCE);
			MainActivity.instance.SwitchScreens (balance, true, false);
		}
	}
}
