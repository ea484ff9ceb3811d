/*
 * Shows a friend's profile: name, picture, a blurred copy of the picture as background, and two
 * lists of commitments shared with that friend, one with money values and one without.
 * OnCreateView reads the friend from the user session by friendId, then starts the commitment load
 * and the background blur without waiting for either. getUserCommitments fills both lists and
 * wires their taps, which open a balance screen for the chosen commitment through MainActivity's
 * state machine. Two buttons switch which list is visible.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using RestSharp;
using Newtonsoft.Json;
using System.Collections.Generic;
using MireZa;
using MireZa.BL.Session;
using MireZa.BL.Contacts;
using MireZa.BL.Commitments;
using AndroidHUD;



namespace NorreNex
{
	public class FriendProfileFragment : Android.App.Fragment
	{

		public event Action onCommitmentSelected = delegate { };
		/// <summary>
		/// Must be set before the view is created, because OnCreateView looks the friend up by it.
		/// </summary>
		public string friendId;
		public List<Commitment> friendCommitmentList;


		UserSession mUserSession;
		UserInfo mUserInfo;
		UserFriend currentFriend;

		TextView userName;



		ImageView bgPicture;
		ImageView uPicture;

		ListView individualCommitmentsList;

		ListView noValueCommitmentList;
		IndividualCommitmentItemListAdapter individualCommitmentsListAdapter;
		NoValueCommitmentItemListAdapter noValueCommitmentListAdapter;

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

		}
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.fragmentFriendProfile, null);

			// The session is fetched once and kept for later view creations of this fragment.
			if(mUserSession == null){
				mUserSession = UserSession.getUserSession();

			} 
			mUserInfo = mUserSession.GetUserData ();
			// The name and ImageUrl of this friend are read below, so the session needs a friend
			// for friendId by this point.
			currentFriend = mUserSession.getUserFriend(friendId);

			individualCommitmentsList = view.FindViewById<ListView> (Resource.Id.friendCommiList);
			noValueCommitmentList = view.FindViewById<ListView> (Resource.Id.friendCommiNoValList);
			view.FindViewById<Button> (Resource.Id.withValueCommit).Click += delegate { displayWithvalue (); };
			view.FindViewById<Button> (Resource.Id.withoutValueCommit).Click += delegate { displayNoValue (); };
			userName = view.FindViewById<TextView>(Resource.Id.nameFriendProfile);
			bgPicture = view.FindViewById<ImageView> (Resource.Id.bgProfile);
			uPicture = view.FindViewById<ImageView> (Resource.Id.imgFriendProfile);

			// getUserCommitments is async void and returns at its first await, so the picture,
			// name and title below are set while the lists are still loading.
			getUserCommitments ();


			UrlImageViewHelper.SetUrlDrawable(uPicture, currentFriend.ImageUrl, true);

			userName.Text = currentFriend.name;
			// The name is drawn in a font loaded from the app's assets.
			Typeface typeFace = Typeface.CreateFromAsset (Application.Context.Assets, "fonts/lobstertwoitalic.ttf");
			userName.SetTypeface(typeFace,TypefaceStyle.Normal);
			MainActivity.instance.ActionBar.Title =  LanguageConstants.getDictionary ("Perfil do amigo");

			createbg ();
			return view; 
		}


		/// <summary>
		/// Blurs the friend's picture into the background and, being async void, finishes after the
		/// view is returned. The width asked for is 1.2 times the screen width, so a 1080-pixel
		/// screen asks for 1296 pixels.
		/// </summary>
		public async void createbg(){

			int widthPix  = Convert.ToInt32 (Resources.DisplayMetrics.WidthPixels * 1.2);
			Bitmap b =  await ImageMasker.GetBlurredBitmapFromURL (currentFriend.ImageUrl, 60, widthPix);
			bgPicture.SetImageBitmap(b);
		}

		/// <summary>
		/// Shows the money-value list and hides the other; Invisible, unlike Gone, keeps the hidden
		/// list's space in the layout.
		/// </summary>
		private void displayWithvalue(){
			Color cBlue =  new Color(98, 162, 196);
			Color cWhite = new Color(255, 255, 255);


			this.individualCommitmentsList.Visibility = ViewStates.Visible;
			this.noValueCommitmentList.Visibility = ViewStates.Invisible;

		}

		/// <summary>
		/// Mirror of displayWithvalue: shows the list of commitments without money values.
		/// </summary>
		private void displayNoValue(){
			Color cBlue =  new Color(98, 162, 196);
			Color cWhite = new Color(255, 255, 255);

			this.individualCommitmentsList.Visibility = ViewStates.Invisible;
			this.noValueCommitmentList.Visibility = ViewStates.Visible;

		}

		/// <summary>
		/// Loads all commitments and all item commitments of the user, then keeps only those whose
		/// Friends contain friendId. A failed request's empty or unparsable response lists none, and
		/// the HUD shown here is dismissed at the end.
		/// </summary>
		public async void getUserCommitments () {


			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);
			UserSession session = UserSession.getUserSession();
			string userId = session.GetUserData().user.id; 
			string authKey = session.GetUserData().DMauthToken;

			// The user's id goes as the request's id argument; the response is cast to string on
			// the next line, so the request has to yield a string or null here.
			object opCommitments = await SingletonBase<RequestManager>.Instance.request(Method.GET,Constants.GET_COMMITMENTS, userId, null, authKey);

			var result = (string)opCommitments;
			MyCommitments myList = Helper.parseResponse<MyCommitments>(result);

			List<Commitment> rawCommitments = new List<Commitment> ();
			foreach (Commitment c in myList?.commitments ?? new List<Commitment> ()) {

				// A commitment is kept when an entry in its Friends equals friendId by exact
				// string comparison.
				foreach (string id in c.Friends) {

					if (id == friendId) {

						rawCommitments.Add (c);
					}
				}
			}


			var opItemCommitments = await SingletonBase<RequestManager>.Instance.request(Method.GET,Constants.GET_ITEMCOMMITMENTS, userId, null, authKey);

			var itemResult = (string)opItemCommitments;
			MyItemCommitments myItemList = Helper.parseResponse<MyItemCommitments>(itemResult);

			List<ItemCommitment> adaptedItemCommitments = new List<ItemCommitment> ();
			foreach (ItemCommitment c in myItemList?.itemCommitments ?? new List<ItemCommitment> ()) {

				foreach (string id in c.Friends) {

					if (id == friendId) {

						adaptedItemCommitments.Add (c);
					}
				}
			}

			// Adapters are built only after both requests end, so neither list shows rows before
			// both loads finish.
			this.individualCommitmentsListAdapter = new IndividualCommitmentItemListAdapter(this.Activity,rawCommitments); 
			this.individualCommitmentsList.Adapter = this.individualCommitmentsListAdapter;

			// A tap maps the row position back to the commitment through the adapter holding the
			// filtered list.
			this.individualCommitmentsList.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs args) 
			{
				this.SelectItemGroupCommit(sender, args.Position);
			};

			this.noValueCommitmentListAdapter = new NoValueCommitmentItemListAdapter(this.Activity, adaptedItemCommitments);
			this.noValueCommitmentList.Adapter = this.noValueCommitmentListAdapter;
			
			this.noValueCommitmentList.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs args) 
			{
				this.SelectItemNoValueCommit(sender, args.Position);
			};


			// The money-value list is the one shown first.
			this.displayWithvalue();

			AndHUD.Shared.Dismiss (MainActivity.instance);
		}

		/// <summary>
		/// Opens the balance screen for the tapped commitment; the state machine is advanced before
		/// the screen is switched.
		/// </summary>
		private void SelectItemGroupCommit(object s, int pos){
			CommitmentBalanceFragment commitmentFragment = new CommitmentBalanceFragment(this.individualCommitmentsListAdapter.getCommitmentByPos(pos));
			MainActivity.instance.FSMAdvanceToFromFragment(MainStates.COMMITMENTBALANCE);
			MainActivity.instance.SwitchScreens(commitmentFragment);
		}

		/// <summary>
		/// Same as SelectItemGroupCommit for commitments without money values, using the item
		/// balance screen and its state.
		/// </summary>
		private void SelectItemNoValueCommit(object s, int pos){
			ItemCommitmentBalanceFragment commitmentFragment = new ItemCommitmentBalanceFragment (noValueCommitmentListAdapter.getCommitmentByPos (pos));
			MainActivity.instance.FSMAdvanceToFromFragment(MainStates.ITEMCOMMITMENTBALANCE);
			
			MainActivity.instance.SwitchScreens(commitmentFragment);
		}
		
	}
		/// <summary>
		/// Response shape with the list under the JSON key commitments.
		/// </summary>
		public class UserFriendCommitments{
			[JsonProperty (PropertyName = "commitments")]
			public List<Commitment> commitments { get; set; }
		}

	/// <summary>
	/// Response shape for the item-commitment request; having no JsonProperty attribute, its list
	/// is bound by the property name itemCommitments.
	/// </summary>
	class MyItemCommitments{
			public List<ItemCommitment> itemCommitments { get; set; }
		}
}
