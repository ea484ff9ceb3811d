/*
 * Keeps one shared user session for an Android app and wraps the server calls made on its behalf.
 * setUserSession builds the session, whose constructor starts the login chain: login POST, profile
 * PUT, friends POST, then completion is signalled to MainActivity. Every later request reads the
 * auth token from userInfo, so it needs that chain to have finished. Commitment and
 * item-commitment submits upload an optional image, then create or update the record, notify each
 * other participant and run a caller callback. doTheMath and recursivePayment work out who owes
 * whom and write the results into each friend's debtOrCredit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using MireZa.BL.Contacts;
using Newtonsoft.Json;

using NorreNex;
using Facebook;
using Android.Media;
using System.Xml.Serialization;
using Android.Graphics;
using System.IO;
using Android.Widget;
using Android.Net;
using Android.Provider;
using AndroidHUD;
using RestSharp;
using MireZa.BL.Commitments;
using MireZa.BL.Expenses;
namespace MireZa.BL.Session
{
	internal class UserSession : SingletonBase<UserSession>
	{
		/// <summary>
		/// Receives the upload response; only its url value is read, and it becomes the
		/// commitment's ImageUrl.
		/// </summary>
		private class fileUploadData
		{
			public string url { get; set; }
		}

		/// <summary>
		/// Null until the login POST in SetUserData has returned; every method that reads
		/// DMauthToken needs it set.
		/// </summary>
		public UserInfo userInfo { get; set; }
		/// <summary>
		/// Filled by the friends POST in SetUserData, which also appends the user's own entry;
		/// getUserForCommitment appends further users.
		/// </summary>
		public MyFriends userFriends { get; set; }
		private object userInfoObject;
		public string FBAuthToken { get; set; }
		public List<string> FBfriendsStringList;
		public string img { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string TypeDevice{ get; set;}
		public string IdDevice{ get; set;}
		public string userID { get; set; }
		//User information
		public int actionType;
		/// <summary>
		/// Set just before the submit callback runs, so the callback can read what the server
		/// returned.
		/// </summary>
		public Commitment returnedCommitmentToProceed;
		public ItemCommitment returnedItemCommitmentToProceed;

		//This property it is going to be used to hold a user in order to create a commitment
		private UserFriend userOnCommitment { get; set; }

		private UserSession(string id, List<string> friendsList, string mFBAuthToken, string mimg, string mFirstName, string mLastName, string idDevice, string typeDevice)
		{
			Console.WriteLine("id= " + id);
			// Logs only whether a token is present, not its value.
			Console.WriteLine ("mFBAuthToken " + (string.IsNullOrEmpty (mFBAuthToken) ? "missing" : "set"));
			this.userID = id;
			this.FBAuthToken = mFBAuthToken;
			this.img = mimg;
			this.FBfriendsStringList = friendsList;
			this.FirstName = mFirstName;
			this.LastName = mLastName;
			this.IdDevice = idDevice;
			this.TypeDevice = typeDevice;

			// A freshly built object has no userInfo yet, so login starts here. SetUserData is
			// async void, so the constructor and setUserSession return before any of its requests
			// complete.
			if(this.userInfo == null)
			{
				this.SetUserData();
			}
		}

		private UserSession()
		{
		}

		public bool FacebookLogin()
		{
			return true;
		}

		/// <summary>
		/// After this the shared instance is an empty session whose userInfo is null. Calls that
		/// read the token need setUserSession again first.
		/// </summary>
		public void clearSession()
		{
			this.userInfo = null;
			GC.Collect();
			instance = new UserSession();
		}
	
		/// <summary>
		/// Returns the stored instance if there is one; otherwise hands back a new empty session
		/// without storing it.
		/// </summary>
		public static UserSession getUserSession(){
			if(instance == null){
				return new UserSession();
			} else {
				return instance;
			}
		}


		private static UserSession instance;

		/// <summary>
		/// Replaces any earlier session. The friends list must be non-null, because SetUserData
		/// iterates over it.
		/// </summary>
		public static UserSession setUserSession(string id, List<string> friendsList, string mFBAuthToken, string mimg, string mFirstName, string mLastName, string IdDevice, string typeDevice){
			instance   = new UserSession (id, friendsList, mFBAuthToken, mimg, mFirstName, mLastName, IdDevice, typeDevice);
			return instance;
		}

		//Post login

		public async void SetUserData()
		{
			var postBody = new 
			{
				id = this.userID,
				idDevice = this.IdDevice,
				typeDevice = this.TypeDevice,
				language = LanguageConstants.getCurrentLanguage()
			};

			// The login response is cast to string and parsed as a UserInfo, which supplies the
			// user record and the token used by all later calls.
			userInfoObject = await SingletonBase<RequestManager>.Instance.request(Method.POST, Constants.POST_LOGIN, null, null, "FULL_ACCESS_TOKEN_PLACEHOLDER", postBody);
			userInfo = JsonConvert.DeserializeObject<UserInfo>((string)userInfoObject);

			// The server's name and image are overwritten with the Facebook first name, last name
			// and image before the profile PUT below. That PUT reads userInfo.user, so the login
			// response must include it.
			this.populateUserInfoWithFBinfo();

			//PUT FB name on users
			var mData = new
			{
				name = userInfo.user.Name,
				rating = "0",
				imageUrl = userInfo.user.ImageUrl

			};

			string userDMId = userInfo.user.id;
			string DMAuthToken = userInfo.DMauthToken;
			await SingletonBase<RequestManager>.Instance.request(Method.PUT, Constants.PUT_USER, userDMId, null, DMAuthToken, mData);


			//Getting the user friends
			//For each friend id
			var fbFriends = new List<object>();

			// Wraps each Facebook id as an object with an id field. An empty list still sends an
			// empty friends array.
			foreach (string friendID in this.FBfriendsStringList) {
				fbFriends.Add (new
					{
						id = friendID
					}
				);
			}

			var mDataFriends = new
			{
				friends = fbFriends
			};

			//Post to server with FB array
			//Receive array from server
			var friendsReturned = await SingletonBase<RequestManager>.Instance.request (Method.POST, Constants.POST_FRIENDS, null, null, DMAuthToken, mDataFriends);
			userFriends = JsonConvert.DeserializeObject<MyFriends>((string)friendsReturned);

			// The signed-in user is added to their own friends list, so getUserFriend can also
			// resolve the user's own id.
			UserFriend user = new UserFriend();
			user.id = userDMId;
			user.ImageUrl = userInfo.user.ImageUrl;
			user.name = userInfo.user.Name;
			user.rating = userInfo.user.Rating.ToString();
			user.selected = false;
			user.status = "";
			userFriends.Friends.Add(user);

			// Login only counts as complete after all three requests have finished; the progress
			// HUD is dismissed and MainActivity is told at that point.
			AndHUD.Shared.Dismiss (MainActivity.instance);
			MainActivity.instance.loginCompleted();
		}

		public UserInfo GetUserData(){

			return userInfo;
		}

		/// <summary>
		/// Linear scan that returns the first friend whose id matches, or null if none does. It
		/// needs userFriends to be loaded.
		/// </summary>
		public UserFriend getUserFriend(string UserId)
		{
			
			UserFriend returnUser = null;
			foreach (UserFriend user in userFriends.Friends) {
				if (user.id == UserId) {
					returnUser = user;
					break;
				}
			}

			return returnUser;
		}

		/// <summary>
		/// Fetches one user by id and appends it to the friends list without checking for
		/// duplicates. getUsersForCommitment guards against duplicates by calling getUserFriend
		/// first.
		/// </summary>
		public  async Task getUserForCommitment (string UserId)
		{
			string DMAuthToken = userInfo.DMauthToken;
			var mJson = await SingletonBase<RequestManager>.Instance.request(Method.GET, Constants.GET_USER, UserId, null, DMAuthToken, null);
			userOnCommitment = JsonConvert.DeserializeObject<UserFriend> ((string)mJson);
			//Adding this user to the my user list, so it is accessible
			userFriends.Friends.Add (userOnCommitment);
		}

		/// <summary>
		/// Fetches, one after another, the users getUserFriend does not find yet, so screens can
		/// show every member; an id listed twice is fetched once.
		/// </summary>
		public async Task getUsersForCommitment (IEnumerable<string> UserIds)
		{
			foreach (string UserId in UserIds)
				if (getUserFriend (UserId) == null)
					await getUserForCommitment (UserId);
		}

		public async void submitNewItemCommitment(ItemCommitment newItemCommitment, ImageView newItemCommitmentImage, Callback returnFunc){

			//Creating a progress dialog before uploading content onto server
			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);

			// Without an image view, whatever ImageUrl the item already holds is sent unchanged.
			string imageUrl = "";
			if (newItemCommitmentImage != null) {
				//Converting image to string
				newItemCommitmentImage.BuildDrawingCache (true);

				
				// Compression works on a copy of the view's cached drawing. The copy is recycled
				// once its JPEG bytes (quality 100) are in the stream.
				Android.Graphics.Bitmap imageToConvert = Bitmap.CreateBitmap(newItemCommitmentImage.GetDrawingCache (true));
				MemoryStream stream = new MemoryStream ();
				imageToConvert.Compress (Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, stream);
				imageToConvert.Recycle ();
				string imgBase64 = Convert.ToBase64String (stream.ToArray ());

				var newImageFile = new
				{
					mimetype = "image/jpeg",
					extension = "jpg",
					data = imgBase64,
					size = imgBase64.Length

				};


				var image = await SingletonBase<RequestManager>.Instance.request(Method.POST, Constants.POST_FILE, null, null, this.userInfo.DMauthToken, newImageFile);

				var fileUploadDataJson = JsonConvert.DeserializeObject<fileUploadData> ((string)image);
				imageUrl = fileUploadDataJson.url;
				newItemCommitment.ImageUrl = imageUrl;

			}

			//Upload commitment body
			//Get url from iamge
			//submitCommitment


			//Separating members by Owner and Debtor arrays
			var debtorList = new List<string>();
			var ownerList = new List<string>();
			// Copies the owner and debtor ids into plain lists, which are sent below as arrays.
			foreach (string debtor in newItemCommitment.debtorList) {
				debtorList.Add (debtor);
			}
			foreach (string owner in newItemCommitment.ownerList) {
				ownerList.Add (owner);
			}


			var mDataNewItemCommitment = new {
				name = newItemCommitment.Name,
				Date = newItemCommitment.Date,
				ImageUrl = newItemCommitment.ImageUrl,
				owners = ownerList.ToArray (),
				debtors = debtorList.ToArray (),
				status = newItemCommitment.Status,
				admin = newItemCommitment.Admin
			};

			ItemCommitment returnedItemCommitment;
			NotificationEvent mEvent;

			// An empty or null id means a new record, which is POSTed and announced as
			// NEW_COMMITMENT. Any other id is PUT to that id and announced as COMMITMENT_EDITED.
			if (newItemCommitment.id == "" || newItemCommitment.id == null) {
				var returnedValue = await SingletonBase<RequestManager>.Instance.request (Method.POST, Constants.POST_ITEMCOMMITMENT, null, null, this.userInfo.DMauthToken, mDataNewItemCommitment);

				//Adding this commitment to usersessions
				mEvent = NotificationEvent.NEW_COMMITMENT;
				returnedItemCommitment = JsonConvert.DeserializeObject<ItemCommitment> ((string)returnedValue);

			} else {
				
				var returnedValue = await SingletonBase<RequestManager>.Instance.request (Method.PUT, Constants.PUT_ITEMCOMMITMENT, newItemCommitment.id, null, this.userInfo.DMauthToken, mDataNewItemCommitment);

				mEvent = NotificationEvent.COMMITMENT_EDITED;
				returnedItemCommitment = JsonConvert.DeserializeObject<ItemCommitment> ((string)returnedValue);
				// If the update response carries no id, the local id is kept so that the
				// notifications below still point at the record.
				if (returnedItemCommitment.id == null) {
					returnedItemCommitment.id = newItemCommitment.id;
				}
			}

			// Every participant except the sender gets a notification. createNewNotification is
			// async void, so these run without being awaited, and the callback may fire before
			// they finish.
			foreach (string user in returnedItemCommitment.Friends) {
				if (user != userInfo.user.id) {
					this.createNewNotification(returnedItemCommitment.id, returnedItemCommitment.Name, userInfo.user.id, user, mEvent, NotificationType.ITEM_COMMITMENT);
				}
			}

			AndHUD.Shared.Dismiss (MainActivity.instance);
			returnedItemCommitmentToProceed = returnedItemCommitment;
			returnFunc.DynamicInvoke ();
		}


		public async void submitNewCommitment(Commitment newCommitment, ImageView newCommitmentImage, Callback returnFunc){

			string imageUrl = "";
			//Creating a progress dialog before uploading content onto server
			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);

			if (newCommitmentImage != null) {
				//Converting image to string
				newCommitmentImage.BuildDrawingCache (true);

				Android.Graphics.Bitmap imageToConvert = Bitmap.CreateBitmap(newCommitmentImage.GetDrawingCache (true));
				MemoryStream stream = new MemoryStream ();
				imageToConvert.Compress (Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, stream);
				imageToConvert.Recycle ();
				string imgBase64 = Convert.ToBase64String (stream.ToArray ());

				var newImageFile = new
				{
					mimetype = "image/jpeg",
					extension = "jpg",
					data = imgBase64,
					size = imgBase64.Length

				};

				var image = await SingletonBase<RequestManager>.Instance.request(Method.POST, Constants.POST_FILE, null, null, this.userInfo.DMauthToken, newImageFile);

				Console.WriteLine("returnedImageUrl " + image);
				var fileUploadDataJson = JsonConvert.DeserializeObject<fileUploadData> ((string)image);
				imageUrl = fileUploadDataJson.url;
				newCommitment.ImageUrl = imageUrl;
			
			}



			//Upload commitment body
			//Get url from image
			//submitCommitment

			var splitsArray = new List<object> ();
			var unitaryArray = new List<object> ();

			// Expenses may be null and are then sent as an empty list. Payments and each payment's
			// Debts are iterated without a null check.
			if (newCommitment.Expenses != null) {
				foreach (Expense item in newCommitment.Expenses) {
					splitsArray.Add (
						new {
							Name = item.Name,
							OwnerId = item.OwnerID,
							Value = item.Value,
							Status = item.Status
						}
					);
				}
			}
			// Each payment becomes an owner, a status and the list of its debts, each debt
			// carrying a debtor, a value and a status.
			foreach (Payment item in newCommitment.Payments) {

				var tempDebtsArray = new List<object> ();
				foreach (Debt tempDebt in item.Debts) {
					tempDebtsArray.Add (
						new {
							debtor = tempDebt.Debtor,
							value = tempDebt.Value,
							status = tempDebt.Status
						}
					);
				}

				unitaryArray.Add (
					new {
						owner = item.Owner,
						status = item.Status,
						debts = tempDebtsArray
					}
				);
			}


			var mDataNewCommitment = new 
			{ 
				
				name = newCommitment.Name,
				description = newCommitment.Description,
				imageUrl = newCommitment.ImageUrl,
				splitPayments = splitsArray,
				unitaryPayments = unitaryArray,
				status = newCommitment.Status,
				admin = newCommitment.Admin,
				single = newCommitment.Single, 
				split = newCommitment.Split
			};

			Commitment returnedCommitment;
			NotificationEvent mEvent;

			// Same create-or-update rule as for item commitments: an empty or null id POSTs, and
			// anything else PUTs to the existing id.
			if (newCommitment.id == "" || newCommitment.id == null) {
				var returnedValue = await SingletonBase<RequestManager>.Instance.request (Method.POST, Constants.POST_COMMITMENT, null, null, this.userInfo.DMauthToken, mDataNewCommitment);

				//Adding this commitment to usersessions
				mEvent = NotificationEvent.NEW_COMMITMENT;
				returnedCommitment = JsonConvert.DeserializeObject<Commitment> ((string)returnedValue);
			} else {

				var returnedValue = await SingletonBase<RequestManager>.Instance.request (Method.PUT, Constants.PUT_COMMITMENT, newCommitment.id, null, this.userInfo.DMauthToken, mDataNewCommitment);

				mEvent = NotificationEvent.COMMITMENT_EDITED;
				returnedCommitment = JsonConvert.DeserializeObject<Commitment> ((string)returnedValue);
				if(returnedCommitment.id == null){
					returnedCommitment.id = newCommitment.id;
				}
			}

			foreach (string user in returnedCommitment.Friends) {
				if (user != userInfo.user.id) {
					this.createNewNotification(returnedCommitment.id, returnedCommitment.Name, userInfo.user.id, user, mEvent, NotificationType.COMMITMENT);
				}
			}

			AndHUD.Shared.Dismiss (MainActivity.instance);
			returnedCommitmentToProceed = returnedCommitment;
			returnFunc.DynamicInvoke ();
		}

		public async void putPaymentStatusNotAdmin(string PaymentID, DebtStatus mStatus, string commitmentId = ""){

			var mData = new 
			{ 
				status = mStatus
			};
			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);
			var returnedValue = await SingletonBase<RequestManager>.Instance.request (Method.PUT, Constants.PUT_DEBT_STATUS_FROM_ID, PaymentID, null, this.userInfo.DMauthToken, mData);

			// The commitment status PUT, which has no body, is sent only when the debt update
			// returned something and a commitment id was passed. The default of empty skips it.
			if (returnedValue != null) {
				if (commitmentId != "") {
					await SingletonBase<RequestManager>.Instance.request (Method.PUT, Constants.PUT_COMMITMENT_STATUS, commitmentId, null, this.userInfo.DMauthToken, null);
				}
			}
			AndHUD.Shared.Dismiss (MainActivity.instance);
		}

		/// <summary>
		/// Splits the total equally across all friends. Each friend ends up with paid minus share:
		/// positive means owed money, negative means owing. For example, if A paid 30 among A, B
		/// and C, the share is 10, so A gets +20 and B and C get -10 each. Existing totals are
		/// added to, not reset.
		/// </summary>
		public void doTheMath(Commitment commitment, List<UserFriend> friends)
		{
			//First thing I have to do is to get the ammount I paid for the entire commitments
			float totalExpenses = 0;
			string previousId = "";
			int NumOwners = 0;
			if (commitment.Expenses != null) {
				foreach (Expense expense in commitment.Expenses) {
					totalExpenses += expense.Value;

					//Getting the amount of money paid by a user
					foreach (UserFriend friend in friends) {

						if (expense.OwnerID == friend.id) {
							// A friend whose first appearance is here gets a new FriendPayment, so
							// recursivePayment can read every friend's total.
							if (friend.debtOrCredit == null) {
								friend.debtOrCredit = new FriendPayment ();
							}
							friend.debtOrCredit.totalPayment += expense.Value;
						}
					}
					if (previousId != expense.OwnerID) {
						NumOwners++;
						previousId = expense.OwnerID;
					}
				}
			}

			//This has to be multiplied by the number of users
			double spentOnEach = totalExpenses/friends.Count;


			foreach (UserFriend friend in friends) {
				if (friend.debtOrCredit == null) {
					friend.debtOrCredit = new FriendPayment ();
				}
				friend.debtOrCredit.totalPayment -= spentOnEach;
			}

			this.recursivePayment (friends);
		}

		/// <summary>
		/// The admin owes everyone else what they paid. For example, if A (admin) paid 10, B paid
		/// 20 and C paid 0, the total is 30; A gets -(30-10) = -20, B gets +20 and C gets 0.
		/// Settlement then has A pay B 20.
		/// </summary>
		public void doTheMath(Commitment commitment, List<UserFriend> friends, string admin)
		{
			//First thing I have to do is to get the ammount I paid for the entire commitments
			float totalExpenses = 0;
			string previousId = "";
			int NumOwners = 0;
			if (commitment.Expenses != null)
			{
				foreach (Expense expense in commitment.Expenses)
				{
					totalExpenses += expense.Value;

					//Getting the amount of money paid by a user
					foreach (UserFriend friend in friends)
					{

						if (expense.OwnerID == friend.id)
						{
							if (friend.debtOrCredit == null)
							{
								friend.debtOrCredit = new FriendPayment();
							}
							friend.debtOrCredit.totalPayment += expense.Value;
						}
					}
					if (previousId != expense.OwnerID)
					{
						NumOwners++;
						previousId = expense.OwnerID;
					}
				}
			}


			foreach (UserFriend friend in friends)
			{
				if (friend.debtOrCredit == null)
				{
					friend.debtOrCredit = new FriendPayment();
				}

				// Each friend's total is assigned outright here, so the per-friend sums built in
				// the loop above are replaced; only totalExpenses carries over.
				if (friend.id.Equals(admin))
				{
					// With no expenses list, as in the loop above, nobody has paid anything.
					friend.debtOrCredit.totalPayment = (totalExpenses - (commitment.Expenses?.Where(a => a.OwnerID.Equals(admin)).Sum(a => a.Value) ?? 0))*-1;
				}
				else
				{
					friend.debtOrCredit.totalPayment = commitment.Expenses?.Where(a => a.OwnerID.Equals(friend.id)).Sum(a => a.Value) ?? 0;
				}

			}

			this.recursivePayment(friends);
		}


		/// <summary>
		/// Settles balances pairwise. Each pass removes anyone within 0.05 of zero, then the
		/// largest creditor absorbs debtors in order until it reaches zero. Every transfer is
		/// recorded in both people's splitedPayment, and the method recurses until all balances are
		/// near zero. Example: A is +30, B is -10 and C is -20. A absorbs B, leaving A at 20 with B
		/// at 0, then absorbs C, leaving A at 0. The next pass finds everyone near zero and
		/// returns.
		/// </summary>
		private void recursivePayment(List<UserFriend> myFriends){	
		//Initializing variables that we'll use
		int NumberOfEmptyTransactions = 0;

		var listToReturn = new List<UserFriend>();
		listToReturn.AddRange(myFriends);

		var debtors = new List<UserFriend>();
		var creditors = new List<UserFriend> ();

		foreach (UserFriend user in myFriends) {
			// Balances within 0.05 count as settled; for example, 0.04 is settled and 0.05 is not.
			if (this.NearlyEqual (user.debtOrCredit.totalPayment, 0)) {
					NumberOfEmptyTransactions++;
					listToReturn.Remove (user);
			} 
		}


		if (NumberOfEmptyTransactions == myFriends.Count) {
			return;
		}
			
		// A zero balance that survived the filter would land among the creditors, because only
		// negative values go to debtors.
		foreach (UserFriend user in listToReturn) {
			if (user.debtOrCredit.totalPayment < 0) {
				debtors.Add (user);
			} else {
				creditors.Add (user);

			}
		}

		listToReturn = listToReturn.OrderBy(a => a.debtOrCredit.totalPayment).ToList();
		listToReturn.Reverse ();
		// Sorting ascending and then reversing gives descending order. Creditors come out largest
		// first, and debtors come out smallest debt first, for example -10 before -20.
		debtors = debtors.OrderBy(a => a.debtOrCredit.totalPayment).ToList();
		debtors.Reverse ();
		creditors = creditors.OrderBy(a => a.debtOrCredit.totalPayment).ToList();
		creditors.Reverse ();

		int debtorPos = 0;

		// Only creditors[0] is worked on in a pass; debtorPos moves to the next debtor after each
		// transfer.
		while (!this.NearlyEqual (creditors [0].debtOrCredit.totalPayment, 0)) {
			// When the creditor can cover this whole debt, for example +30 against -10, the
			// creditor drops to 20 and the debtor is cleared.
			if (creditors [0].debtOrCredit.totalPayment + debtors [debtorPos].debtOrCredit.totalPayment >= 0) {
				
				creditors [0].debtOrCredit.totalPayment += debtors [debtorPos].debtOrCredit.totalPayment;

				if (creditors [0].debtOrCredit.splitedPayment == null) {
					creditors [0].debtOrCredit.splitedPayment = new Dictionary<string, string> ();
				}
				// The creditor records the debtor's rounded negative balance, for example "-10",
				// while the debtor records the same amount as a positive value. Dictionary.Add
				// throws if that pair already has an entry.
				creditors [0].debtOrCredit.splitedPayment.Add (debtors [debtorPos].id, Math.Round (debtors [debtorPos].debtOrCredit.totalPayment, 2).ToString());


				if (debtors [debtorPos].debtOrCredit.splitedPayment == null) {
					debtors [debtorPos].debtOrCredit.splitedPayment = new Dictionary<string, string> ();
				}
				debtors [debtorPos].debtOrCredit.splitedPayment.Add (creditors [0].id, Math.Abs(Math.Round (debtors [debtorPos].debtOrCredit.totalPayment, 2)).ToString());

				debtors [debtorPos].debtOrCredit.totalPayment = 0;
			} else {

				// The debt is bigger than the credit left. For example, a creditor at +10 and a
				// debtor at -25 leave the debtor at -15 and the creditor at 0. The creditor
				// records "-10" and the debtor records "10".
				double paymentToSet = creditors[0].debtOrCredit.totalPayment;

				debtors [debtorPos].debtOrCredit.totalPayment += paymentToSet;



				if (creditors [0].debtOrCredit.splitedPayment == null) {
					creditors [0].debtOrCredit.splitedPayment = new Dictionary<string, string> ();
				}
				creditors [0].debtOrCredit.splitedPayment.Add (debtors [debtorPos].id, (-Math.Round (paymentToSet, 2)).ToString());


				if (debtors [debtorPos].debtOrCredit.splitedPayment == null) {
					debtors [debtorPos].debtOrCredit.splitedPayment = new Dictionary<string, string> ();
				}
				debtors [debtorPos].debtOrCredit.splitedPayment.Add (creditors [0].id, Math.Round (paymentToSet, 2).ToString());

				creditors [0].debtOrCredit.totalPayment = 0;

			}

			debtorPos++;
		}

		// The next pass starts from the updated creditors and debtors. Balances set to 0 drop out
		// in that pass's filter.
		listToReturn.Clear ();
		listToReturn.AddRange (creditors);
		listToReturn.AddRange (debtors);


		this.recursivePayment (listToReturn);

		}


		/// <summary>
		/// The token is copied even when the login response has no user; the name and image are set
		/// only when it does.
		/// </summary>
		private void populateUserInfoWithFBinfo(){
			userInfo.FBAuthToken = FBAuthToken;
			if (userInfo.user != null) {
				userInfo.user.Name = this.FirstName + " " + this.LastName;
				userInfo.user.ImageUrl = this.img;
			}
		}

		/// <summary>
		/// Uses a fixed absolute tolerance of 0.05, not a relative one. For example, 100.03 and 100
		/// count as equal, while 0.06 and 0 do not.
		/// </summary>
		public bool NearlyEqual(double a, double b)
		{

			// Get the value of the difference.
			double diff = Math.Abs(a - b);
			double epsilon = 0.05;

			// Exact equality returns early; this includes two equal infinities, whose difference
			// would otherwise be NaN.
			if (a == b) { // shortcut, also handles infinities
				return true;
			}

			if(Math.Abs(diff) < epsilon){
				return true;
			} else {
				return false;
			}
		}

		//GETTERS AND SETTERS

		public Android.Net.Uri currentCommitmentUri { get; set; }
		bool commitmentImageChanged =false;
		public string currentCommitmentName;

		/// <summary>
		/// Holds the image chosen for the commitment being edited. setImageStatus and
		/// getImageStatusChange track whether that image was changed.
		/// </summary>
		public void setImage(Android.Net.Uri uri){
			this.currentCommitmentUri = uri;
		}

		public void setImageStatus(bool status)
		{
			this.commitmentImageChanged = status;
		}

		public bool getImageStatusChange()
		{
			return this.commitmentImageChanged;
		}

		public async void DeleteMeme(string memeId, Callback mCallback){
			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);
			await SingletonBase<RequestManager>.Instance.request (Method.DELETE, Constants.DELETE_MEME, memeId, null, this.userInfo.DMauthToken, null);
			AndHUD.Shared.Dismiss (MainActivity.instance);
			mCallback.DynamicInvoke ();
		}

		/// <summary>
		/// Deletes on the server first, then sends COMMITMENT_CLOSED to every friend except the
		/// sender. Those notifications are not awaited before the callback runs.
		/// </summary>
		public async void DeleteCommitment(Commitment mCommitment, Callback mCallback){
			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);
			await SingletonBase<RequestManager>.Instance.request (Method.DELETE, Constants.DELETE_COMMITMENT, mCommitment.id, null, this.userInfo.DMauthToken, null);

			foreach (string user in mCommitment.Friends) {
				if (user != userInfo.user.id) {
					this.createNewNotification(mCommitment.id, mCommitment.Name, userInfo.user.id, user, NotificationEvent.COMMITMENT_CLOSED, NotificationType.COMMITMENT);
				}
			}

			AndHUD.Shared.Dismiss (MainActivity.instance);
			mCallback.DynamicInvoke ();
		}

		public async void DeleteItemCommitment(ItemCommitment mItemCommitment, Callback mCallback){
			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);
			await SingletonBase<RequestManager>.Instance.request (Method.DELETE, Constants.DELETE_ITEMCOMMITMENT, mItemCommitment.id, null, this.userInfo.DMauthToken, null);

			// Debtors and owners are notified separately, so a user who appears in both lists gets
			// two notifications.
			foreach (string user in mItemCommitment.debtorList) {
				if (user != userInfo.user.id) {
					this.createNewNotification(mItemCommitment.id, mItemCommitment.Name, userInfo.user.id, user, NotificationEvent.COMMITMENT_CLOSED, NotificationType.ITEM_COMMITMENT);
				}
			}

			foreach (string user in mItemCommitment.ownerList) {
				if (user != userInfo.user.id) {
					this.createNewNotification(mItemCommitment.id, mItemCommitment.Name, userInfo.user.id, user, NotificationEvent.COMMITMENT_CLOSED, NotificationType.ITEM_COMMITMENT);
				}
			}

			AndHUD.Shared.Dismiss (MainActivity.instance);
			mCallback.DynamicInvoke ();
		}

		public bool GooglePLogin()
		{
			return true;
		}

		public UserInfo GooglePGetUserData()
		{
			return new UserInfo ();
		}

		public bool PayPalAddAccount()
		{
			return true;
		}


		#region Notifications
		/// <summary>
		/// Builds a NOT_VIEWED notification from sender to receiver and POSTs it. Each call shows
		/// and dismisses the progress HUD on its own.
		/// </summary>
		public async void createNewNotification(string commitmentID, string commitmentName, string userID, string friendID, NotificationEvent mEvent, NotificationType mType){

			UserNotification	notificationToAdd = new UserNotification();
			notificationToAdd.Data = new NotificationData ();
			notificationToAdd.Data.commitmentID = commitmentID;
			notificationToAdd.Data.eventType = mEvent;
			notificationToAdd.Data.commitmentType = mType;
			notificationToAdd.Data.Status = NotificationStatus.NOT_VIEWED;
			notificationToAdd.Data.commitmentName = commitmentName;
			notificationToAdd.senderId = userID;
			notificationToAdd.receiverId = friendID;

			var mData = new {
				senderId = notificationToAdd.senderId,
				receiverId = notificationToAdd.receiverId,
				data = (object)new {
					commitmentID = notificationToAdd.Data.commitmentID,
					eventType = notificationToAdd.Data.eventType,
					commitmentType = notificationToAdd.Data.commitmentType,
					status = notificationToAdd.Data.Status,
					commitmentName = notificationToAdd.Data.commitmentName
				}
			};
			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);
			var returnedValue = await SingletonBase<RequestManager>.Instance.request (Method.POST, Constants.POST_NOTIFICATION, null, null, this.userInfo.DMauthToken, mData);

			// The response is parsed only to detect failure. A response that cannot be parsed is
			// logged, and nothing is retried.
			try{
				JsonConvert.DeserializeObject<object>((string)returnedValue);
			} catch {
				Console.WriteLine ("ERROR POSTING NOTIFICATION!!!!!");
			}
			AndHUD.Shared.Dismiss (MainActivity.instance);
		}


		/// <summary>
		/// Sends the new status for one notification, with its id in the request path.
		/// </summary>
		public async void putNotificationStatus(string notificationID, NotificationStatus mStatus){
			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);
			var mData = new 
			{ 
				Status = mStatus
			};

			await SingletonBase<RequestManager>.Instance.request (Method.PUT, Constants.PUT_NOTIFICATION_STATUS, notificationID, null, this.userInfo.DMauthToken, mData);
			AndHUD.Shared.Dismiss (MainActivity.instance);
		}

		/// <summary>
		/// Deletes one notification by id. No response is read.
		/// </summary>
		public async void deleteNotification(string notificationID){
			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);
			await SingletonBase<RequestManager>.Instance.request (Method.DELETE, Constants.DELETE_NOTIFICATION, notificationID, null, this.userInfo.DMauthToken, null);
			AndHUD.Shared.Dismiss (MainActivity.instance);
		}
		#endregion


	}
}
