/*
 * Builds the home screen list of friends the signed-in user shares commitments with. When the view
 * is created, getUserCommitments fetches notifications to set an unread flag. It then fetches
 * money and item commitments, groups both by friend id, fetches profiles of friends not yet in the
 * session, and binds the groups to a CommitmentListDebtAdapter. A tap on a row copies that
 * friend's id and commitments into public fields and then raises userClicked. The small classes
 * after the fragment map JSON responses, and HomeUserListAdapter renders UserItemHome rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Runtime;
using Newtonsoft.Json;

using MireZa.BL.Contacts;
using MireZa.BL.Session;
using MireZa.BL.Commitments;
using MireZa;
using RestSharp;
using Android.Util;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Newtonsoft.Json.Linq;
using AndroidHUD;
using MireZa.BL.Expenses;

namespace NorreNex
{
	public class HomeFragment : Fragment
	{
		/// <summary>
		/// Both events start with an empty handler, so raising them with no subscribers does not
		/// throw a NullReferenceException.
		/// </summary>
		public event Action displayTutorial = () => { };
		private CommitmentListDebtAdapter commitmentListDebtAdapter;
		public event Action userClicked = () => { };
		public List<Debt> userDebts = new List<Debt>();
		public List<CommitmentCountByUser> userWithDebt = new List<CommitmentCountByUser>();
		public List<Commitment> userCommitments;
		private View currentView;
		private ListView userList;
		public string userId { get; set; }
		private List<Commitment> rawCommitments;
		/// <summary>
		/// Set true when any fetched notification is NOT_VIEWED; left unchanged when the
		/// notification request or parse fails.
		/// </summary>
		private Boolean newNotificationsToBeShown;

		public override void OnCreate(Bundle savedInstanceState){
			base.OnCreate (savedInstanceState);
			MainActivity.instance.ActionBar.Title = "Memery";
		}

		public HomeFragment getInstance ()
		{
			return this;
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			currentView = inflater.Inflate (Resource.Layout.HomeCommitment, null);


			userList=currentView.FindViewById<ListView> (Resource.Id.userList);

			// Async void, so the load runs on its own and the view is returned empty; rows appear
			// once the requests finish.
			getUserCommitments ();
			MainActivity.instance.checkMenu();

			MainActivity.instance.ActionBar.Title = "Memery";

			return currentView;
		}

		/// <summary>
		/// Each request is awaited before the next starts: notifications, money commitments, item
		/// commitments, then one user request per unknown friend. Every call carries the session's
		/// user id and token, and each response is cast to string and parsed with Json.NET.
		/// </summary>
		public async void getUserCommitments(){

			UserSession ss = UserSession.getUserSession();

			string DMuserId = ss.GetUserData().user.id;
			string DMAuth = ss.GetUserData().DMauthToken;

			// GET NOTIFICATIONS
			var notificationResponse = await SingletonBase<RequestManager>.Instance.request(
				Method.GET,
				Constants.GET_NOTIFICATION,
				DMuserId, null, DMAuth, null);

			List<UserNotification> notifications = new List<UserNotification>();
			try{
				notifications = new List<UserNotification>();
				notifications = JsonConvert.DeserializeObject<MyNotifications> ((string)notificationResponse).notifications;
				// The loop stops at the first NOT_VIEWED entry, so the flag is true if any
				// notification is unread and false only when none are; a missing list reaches the
				// check below.
				foreach (var notification in notifications ?? new List<UserNotification>()) {
					if(notification.Data.Status == NotificationStatus.NOT_VIEWED){
						newNotificationsToBeShown = true;
						break;
					}else{
						newNotificationsToBeShown = false;
					}
				}
				if(notifications == null || notifications.Count ==0){
					newNotificationsToBeShown = false;
				}
			}catch{
				// A failed notification request or parse is only logged; commitments still load.
				Console.WriteLine ("Could not get Notifications");
			}

			// GET COMMITMENTS
			System.Console.WriteLine ("id: "+ DMuserId);
			 var response = await SingletonBase<RequestManager>.Instance.request(
				Method.GET,
				Constants.GET_COMMITMENTS,
				DMuserId, null, DMAuth, null);
			try{
				// The progress overlay appears only after the commitments response has arrived and
				// covers the screen until dismissed.
				AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);
				userWithDebt = new List<CommitmentCountByUser> ();
				MyCommitments list = JsonConvert.DeserializeObject<MyCommitments> ((string)response);

				rawCommitments = list.commitments;

				// Ids of friends that already have an entry, so each friend gets one
				// CommitmentCountByUser and later commitments are added to it instead of creating
				// a duplicate.
				List<String> checkedFriend = new List<string> ();
				foreach (var com in rawCommitments) {
					foreach(var friend in com.Friends){
						// The user's own id is skipped, so only other participants become rows. A
						// friend in two commitments ends with commitmentsCount 2 and both
						// commitments in its list.
						if (friend != DMuserId) {
							if (checkedFriend.Contains (friend)) {
								foreach (var user in userWithDebt) {
									if (user.friendId == friend) {
										user.commitmentsCount++;
										user.commitments.Add (com);
										break;
									}
								}
							} else {
								CommitmentCountByUser auxUser = new CommitmentCountByUser ();
								auxUser.commitmentsCount++;
								auxUser.friendId = friend;
								if(auxUser.commitments == null){
									auxUser.commitments = new List<Commitment>();
								}
								auxUser.commitments.Add(com);
								userWithDebt.Add (auxUser);
								checkedFriend.Add (friend);
							}
						}
					}
				}
				 //GET ITEM COMMITMENTS
				try{
					var itemResponse = await SingletonBase<RequestManager>.Instance.request(
						Method.GET,
						Constants.GET_ITEMCOMMITMENTS,
						DMuserId, null, DMAuth, null);
					MyItemCommitments itemList = JsonConvert.DeserializeObject<MyItemCommitments> ((string)itemResponse);

					// Item commitments merge into the same entries and the same counter: a friend
					// in 2 commitments and 1 item commitment ends with commitmentsCount 3. A
					// friend found only here has itemCommitments set and commitments left null.
					foreach (var com in itemList.itemCommitments) {
						foreach(var friend in com.Friends){
							if (friend != DMuserId) {
								if (checkedFriend.Contains (friend)) {
									foreach (var user in userWithDebt) {
										if (user.friendId == friend) {
											user.commitmentsCount++;
											if(user.itemCommitments == null){
												user.itemCommitments = new List<ItemCommitment>();
											}
											user.itemCommitments.Add (com);
											break;
										}
									}
								} else {
									CommitmentCountByUser auxUser = new CommitmentCountByUser ();
									auxUser.commitmentsCount++;
									auxUser.friendId = friend;
									if(auxUser.itemCommitments == null){
										auxUser.itemCommitments = new List<ItemCommitment>();
									}
									auxUser.itemCommitments.Add(com);
									userWithDebt.Add (auxUser);
									checkedFriend.Add (friend);
								}
							}
						}

					}
					// Friends unknown to the session are fetched one at a time and appended to
					// ss.userFriends.Friends, so later getUserFriend lookups find them.
					foreach (var user in userWithDebt) {
						var friendId = user.friendId;
						if( ss.getUserFriend( friendId ) == null){
							// SETTING CONTACTS

							var friendResponse = await SingletonBase<RequestManager>.Instance.request(
								Method.GET,
								Constants.GET_USER,
								friendId, null, DMAuth, null);
							MyUserFriend newFriend = JsonConvert.DeserializeObject<MyUserFriend> ((string)friendResponse);

							ss.userFriends.Friends.Add(newFriend.friend);
						}
					}
				}catch{
					// A failure in the item commitments or friend requests is logged and skips the
					// rest of this block; groups built from money commitments are still shown.
					Console.WriteLine("ERROR GETTING ITEM COMMITMENTS!!!!!");
				}
				// Dismissed here when parsing of the money commitments succeeds; a failure there
				// jumps to the outer catch, which dismisses it too.
				AndHUD.Shared.Dismiss(MainActivity.instance);


				// The same list object is held both by MainActivity and by this fragment's public
				// field.
				MainActivity.instance.userWithDebt = userWithDebt;

				commitmentListDebtAdapter = new CommitmentListDebtAdapter (Activity, userWithDebt);
				userList.Adapter = commitmentListDebtAdapter;
				userList.ItemClick += delegate (object sender, AdapterView.ItemClickEventArgs args){
					SelectItem(sender, args.Position);
				};



			}catch{
				// Reached when the commitments response cannot be parsed or its list is missing;
				// the overlay is dismissed here and no adapter is bound.
				Console.WriteLine("ERROR GETTING RAW DEBBITS!!!!!");
				AndHUD.Shared.Dismiss(MainActivity.instance);
			}
			MainActivity.instance.ActionBar.Title = "Memery";
		}

		/// <summary>
		/// Reads the friend id and commitments for the tapped position from the adapter before
		/// raising userClicked, so handlers see the new values.
		/// </summary>
		void SelectItem (object s, int pos)
		{
			string userId = UserSession.getUserSession().GetUserData().user.id;

			this.userId = this.commitmentListDebtAdapter.getFriendId(pos);
			userCommitments = this.commitmentListDebtAdapter.getFriendCommitments (pos);
			userClicked();
		}
	}

	/// <summary>
	/// Json.NET wrappers: the user endpoint nests its object under "user", the commitments endpoint
	/// under "commitments".
	/// </summary>
	public class MyUserFriend {

		[JsonProperty(PropertyName = "user")]
		public UserFriend friend {get;set;}
	}
	public class MyCommitments
	{
		[JsonProperty(PropertyName = "commitments")]
		public List<Commitment> commitments {get;set;}

	}

	/// <summary>
	/// One row per friend: commitmentsCount totals both kinds of commitment, and each list stays
	/// null until the first commitment of its kind is added.
	/// </summary>
	public class CommitmentCountByUser
	{
		[JsonProperty(PropertyName = "commitmentsCount")]
		public int commitmentsCount {get;set;}

		[JsonProperty(PropertyName = "friendId")]
		public string friendId {get;set;}

		[JsonProperty(PropertyName = "commitments")]
		public List<Commitment> commitments {get;set;}

		[JsonProperty(PropertyName = "itemCommitments")]
		public List<ItemCommitment> itemCommitments {get;set;}
	}

	public class HomeUserListAdapter : BaseAdapter<UserItemHome> {
		UserItemHome[] items;
		Activity context;
		View view;
		ProgressBar spinner;


		public HomeUserListAdapter(Activity context, UserItemHome[] items) :base() {
			this.context = context;
			this.items = items;
		}
		public override long GetItemId(int position)
		{
			return position;
		}
		public override UserItemHome this[int position]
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
				view = context.LayoutInflater.Inflate (Resource.Layout.CommitmentHomeItem, null);
			}

			Typeface tf = Typeface.CreateFromAsset(view.Context.Assets, "fonts/lobstertworegular.ttf");

			var imageItem = view.FindViewById<ImageView> (Resource.Id.friendImageUri);

			// ImageUrl is looked up as the name of a drawable in the app package; GetIdentifier
			// gives 0 when no such drawable exists.
			int imageResource = context.Resources.GetIdentifier(this.items[position].ImageUrl, "drawable", context.PackageName);

			imageItem.SetImageResource (imageResource);

			spinner =view.FindViewById<ProgressBar>(Resource.Id.item_progress);
			spinner.OffsetLeftAndRight(0);
			var userName = view.FindViewById<TextView> (Resource.Id.name);
			var commitmentList = view.FindViewById<TextView> (Resource.Id.gift);
			var commitmentValue = view.FindViewById<TextView> (Resource.Id.commitmentValue);

			userName.SetTypeface (tf, TypefaceStyle.Normal);
			commitmentList.SetTypeface (tf, TypefaceStyle.Normal);
			commitmentValue.SetTypeface (tf, TypefaceStyle.Normal);

			userName.Text = this.items [position].Name;
			commitmentList.Text = this.items [position].CommitmentList;
			commitmentValue.Text = this.items [position].CommitmentValue;

			return view;
		}
	}
}
