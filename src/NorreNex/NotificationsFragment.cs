/*
 * Lists the user's notifications and lets the user open the commitment behind one or delete it.
 * NotificationsFragment fetches the notifications, has the session fetch their senders, and hands
 * the list to NotificationsAdapter. The adapter renders each row and owns the click handling:
 * opening a row routes to a balance screen, the memes gallery or a closed-commitment dialog, while
 * deleting one records the row position and raises onNotificationDelete. The fragment answers that
 * event by sending the DELETE request and then asking the adapter to drop the recorded row. The
 * adapter's isInUpdate flag blocks further taps while one is being handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;
using MireZa.BL.Session;
using Newtonsoft.Json;
using RestSharp;
using MireZa;
using AndroidHUD;
using System.Runtime.CompilerServices;

namespace NorreNex
{
	public class NotificationsFragment : Android.App.Fragment
	{
		public event Action onNotificationConsumed = delegate { };
		NotificationsAdapter nAdapter;
		public List<UserNotification> notificationsList = new List<UserNotification>();
		View currentView;
		ListView nList;

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			
		}
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			currentView = inflater.Inflate(Resource.Layout.fragmentNotifications, null);
			nList = currentView.FindViewById<ListView> (Resource.Id.notificationList);
			// Loading is started without waiting: the view is returned empty and the adapter is
			// attached once the request finishes.
			this.getNotifications ();
			
			return currentView; 
		}

		private async void getNotifications(){
			UserSession session = UserSession.getUserSession();
			string userId = session.GetUserData().user.id; 
			string authKey = session.GetUserData().DMauthToken;
			this.notificationsList = new List<UserNotification> ();

			object opNotifications = await SingletonBase<RequestManager>.Instance.request(Method.GET,Constants.GET_NOTIFICATION, userId, null, authKey);
			// A failure in the cast, the parsing, a null result or the sender fetch lands in the
			// catch, which only logs; then no adapter is attached and the list stays empty.
			try{
				
				var apiResponse = (string)opNotifications;


				this.notificationsList = new List<UserNotification> ();

				MyNotifications result =  JsonConvert.DeserializeObject<MyNotifications>(apiResponse);
				// The adapter is given this same list object, so rows it removes also leave
				// notificationsList.
				this.notificationsList = result.notifications;
				// Senders the session does not know yet are fetched, so the rows can show their names.
				await session.getUsersForCommitment(notificationsList.Select(n => n.senderId));
				

				nAdapter = new NotificationsAdapter (this.Activity, this.notificationsList);
				nList.Adapter = nAdapter;
				// Deletion is a round trip: the adapter records the row and raises this event, and
				// the fragment reads that row back through getPositionForConsume.
				nAdapter.onNotificationDelete += delegate {
					this.getPositionForConsume();
				};
			}catch{
				System.Console.WriteLine ("ERROR GETTING NOTIFICATION!!!!!");
			}
			
			// These run whether loading succeeded or not, including dismissing the progress HUD.
			AndHUD.Shared.Dismiss (MainActivity.instance);
			MainActivity.instance.checkMenu ();
			MainActivity.instance.ActionBar.Title =  LanguageConstants.getDictionary("Notificações");
		}

		private void getPositionForConsume(){
			int pos = nAdapter.getNotificationPositionForConsume ();
			consumeNotification (pos);
		}

		/// <summary>
		/// Sends the DELETE for the notification at pos, then removes the adapter's recorded row
		/// and redraws; pos is that same recorded position, passed in by getPositionForConsume. The
		/// local removal runs whatever the request returned.
		/// </summary>
		private async void consumeNotification(int pos){
			AndHUD.Shared.Show (MainActivity.instance, null, -1, MaskType.Black);
			UserSession session = UserSession.getUserSession();
			string userId = session.GetUserData().user.id; 
			string authKey = session.GetUserData().DMauthToken;
			string notificationID = this.nAdapter.getNotificationId(pos);

			// The notification id goes as the request's id argument.
			object opDelete = await SingletonBase<RequestManager>.Instance.request(Method.DELETE,Constants.DELETE_NOTIFICATION, notificationID, null, authKey);
		
			try{
				// This also clears isInUpdate, so taps act again after a delete.
				nAdapter.deleteNotificationFromLocalData ();
				nAdapter.NotifyDataSetChanged();
			}catch{
				System.Console.WriteLine ("ERROR DELETING NOTIFICATION!!!!!");
			}
			AndHUD.Shared.Dismiss (MainActivity.instance);
		}

	}

	/// <summary>
	/// Response shape for the notifications request.
	/// </summary>
	public class MyNotifications{
		[JsonProperty (PropertyName = "notifications")]
		public List<UserNotification> notifications { get; set; }
	}


	/// <summary>
	/// Row adapter for notifications. The fields friend, view, consumeNotificationPos and
	/// isInUpdate are shared by all rows, not kept per row.
	/// </summary>
	public class NotificationsAdapter : BaseAdapter<UserNotification>{
		public event Action onNotificationDelete = delegate { };
		
		List<UserNotification> items = new List<UserNotification>();
		Activity context;
		UserFriend friend;
		ImageView friendPicture;
		ImageView deleteIcon;
		TextView notificationText;
		Dictionary<string,Commitment> commitmentDic = new Dictionary<string, Commitment>();
		View view;
		/// <summary>
		/// Row position recorded by the delete handler and read back by the fragment and by
		/// deleteNotificationFromLocalData.
		/// </summary>
		int consumeNotificationPos;
		/// <summary>
		/// Set by the first handled tap; cleared by deleteNotificationFromLocalData, by the
		/// closed-commitment dialog's Ok button and at the start of every GetView call.
		/// </summary>
		bool isInUpdate;



		public NotificationsAdapter(Activity context, List<UserNotification> items)
		{
			this.context = context;
			this.items = items;
			this.commitmentDic = new Dictionary<string, Commitment> ();

		}

		/// <summary>
		/// Ids are row positions, so they shift when a row before them is removed.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}
		public override UserNotification this[int position]
		{
			get { return items[position]; }
		}
		public override Java.Lang.Object GetItem (int position)
		{
			return base.GetItem (position);
		}
		public override int Count
		{
			get { return items.Count; }
		}

		/// <summary>
		/// Returns the row's receiverId.
		/// </summary>
		public string getFriendId(int position){
			return this.items [position].receiverId;
		}


		public string getNotificationId(int position){
			return this.items [position].id;
		}

		public int getNotificationPositionForConsume(){
			return this.consumeNotificationPos;
		}

		/// <summary>
		/// Rows use the holder pattern: a recycled view keeps its holder in Tag, and only a fresh
		/// view is inflated and given click handlers.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var holder = default(NotificationHolder);
			view = convertView;
			var item = this[position];
			var session = UserSession.getUserSession();
			// Every row render clears isInUpdate, so a redraw lets taps act again.
			isInUpdate = false;
			if (view != null) {
				holder = view.Tag as NotificationHolder;
			}
			
			if (holder == null) {
				holder = new NotificationHolder ();
				view = context.LayoutInflater.Inflate (Resource.Layout.cellNotification, null);

				holder.Description = view.FindViewById<TextView> (Resource.Id.notification_desc);
				holder.Image = view.FindViewById<ImageView> (Resource.Id.notification_img);
				holder.DeleteIcon = view.FindViewById<ImageView> (Resource.Id.notification_delete);

				view.Tag = holder;
				// Handlers are bound once per holder, so the commitment id and position passed
				// here belong to the row that first used this view; the handlers take the current
				// row from the widgets' tags instead.
				this.addClickHandlers(items[position].Data.commitmentID, session, position,  holder);
			}

			this.friend = session.getUserFriend(items[position].senderId);
		
			holder.Description.Text = this.parseEvent(items[position].Data.eventType, items[position].senderId, items[position].Data.commitmentName);
			
			UrlImageViewHelper.SetUrlDrawable(holder.Image, friend.ImageUrl, true);

			// Each widget's tag, keyed by its own resource id, is refreshed on every render so a
			// click reads the row now shown in that view.
			holder.Image.SetTag(Resource.Id.notification_img,position);
			holder.Description.SetTag(Resource.Id.notification_desc,position);
			holder.DeleteIcon.SetTag (Resource.Id.notification_delete, position);
  
			return view;
		}

		/// <summary>
		/// Removes the row recorded by the last delete tap; the caller redraws afterwards with
		/// NotifyDataSetChanged.
		/// </summary>
		public void deleteNotificationFromLocalData(){
			this.items.RemoveAt (this.consumeNotificationPos);
			this.isInUpdate = false;
		}

		/// <summary>
		/// Click handlers are added once, when a row's holder is made, and read the row's position
		/// from the widgets' tags. isInUpdate lets only the first tap act until the screen moves on.
		/// </summary>
		async void addClickHandlers(string comID, UserSession session, int pos, NotificationHolder holder){


			holder.DeleteIcon.Click += (sender, e) => {
				if(!isInUpdate){
					isInUpdate = true;
					// The tapped row comes from the tag; the session call and the event then run
					// for that row, and the fragment sends the server delete.
					int posClick = (int)(sender as ImageView).GetTag(Resource.Id.notification_delete);
					string notificationId = this.items[posClick].id;
					UserSession.getUserSession().deleteNotification(notificationId);
					this.consumeNotificationPos = posClick;
					this.onNotificationDelete();
				}
			};
			holder.Description.Click += (sender, e) => {

				this.executeUpdate(sender,e, comID, session, pos, holder, true);
				


			};

			holder.Image.Click += (sender, e) => {
				this.executeUpdate(sender,e, comID, session, pos, holder, false);
			};
		}

		/// <summary>
		/// Routes a tap on a row's text or picture, reading the row from the sender's tag. Memes
		/// open the gallery; other commitments open their balance screen, or a dialog when the
		/// event is COMMITMENT_CLOSED. Item commitments split the same way, except that a
		/// RECEIVED_MEME event also opens the gallery.
		/// </summary>
		private void executeUpdate(object sender, EventArgs e, string comID, UserSession session, int pos, NotificationHolder holder, bool isTextSource){
			if(!isInUpdate){
				isInUpdate = true;
				int posClick = 0;
				if(isTextSource){
					posClick = (int)(sender as TextView).GetTag(Resource.Id.notification_desc);
				}else{
					posClick = (int)(sender as ImageView).GetTag(Resource.Id.notification_img);
				}

				// Paths that navigate leave isInUpdate set; within this method only the dialog's
				// Ok button clears it.
				if(this.items[posClick].Data.commitmentType == NotificationType.MEME){
				
					MainActivity.instance.FSMAdvanceToFromFragment (MainStates.MEMESGALLERY);
				}else if(this.items[posClick].Data.commitmentType != NotificationType.ITEM_COMMITMENT){
					if(this.items[posClick].Data.eventType != NotificationEvent.COMMITMENT_CLOSED){
						CommitmentBalanceFragment commitmentFragment = new CommitmentBalanceFragment(this.items[posClick].Data.commitmentID);
						// The notification is marked viewed before switching, and the state
						// machine is advanced before the new screen is shown.
						UserSession.getUserSession().putNotificationStatus(this.items[posClick].id,NotificationStatus.VIEWED);
						MainActivity.instance.FSMAdvanceToFromFragment (MainStates.COMMITMENTBALANCE);
						MainActivity.instance.SwitchScreens (commitmentFragment);
					}else{
						AlertDialog.Builder builder = new AlertDialog.Builder (MainActivity.instance);
						AlertDialog alertDialog = builder.Create ();
						alertDialog.SetTitle(LanguageConstants.getDictionary("Compromisso Fechado"));
						alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
						alertDialog.SetMessage(LanguageConstants.getDictionary("Este compromisso está fechado!"));
						// The status update and the flag reset wait for Ok, so a closed commitment
						// is marked viewed only once the dialog is confirmed.
						alertDialog.SetButton("Ok",delegate(object s, DialogClickEventArgs ev) {
							UserSession.getUserSession().putNotificationStatus(this.items[posClick].id,NotificationStatus.VIEWED);
							isInUpdate = false;
							alertDialog.Dismiss();
						});
						alertDialog.Show ();
					}
				}else{
					
					// For item commitments the event type, not the commitment type, decides
					// whether the memes gallery opens.
					if(this.items[posClick].Data.eventType == NotificationEvent.RECEIVED_MEME){
						MainActivity.instance.FSMAdvanceToFromFragment (MainStates.MEMESGALLERY);
					}else{
						if(this.items[posClick].Data.eventType != NotificationEvent.COMMITMENT_CLOSED){
							ItemCommitmentBalanceFragment commitmentFragment = new ItemCommitmentBalanceFragment (this.items [posClick].Data.commitmentID);
							UserSession.getUserSession().putNotificationStatus(this.items[posClick].id,NotificationStatus.VIEWED);
							
							MainActivity.instance.FSMAdvanceToFromFragment (MainStates.ITEMCOMMITMENTBALANCE);
							MainActivity.instance.SwitchScreens (commitmentFragment);
						}else{
							AlertDialog.Builder builder = new AlertDialog.Builder (MainActivity.instance);
							AlertDialog alertDialog = builder.Create ();
							alertDialog.SetTitle(LanguageConstants.getDictionary("Compromisso Fechado"));
							alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
							alertDialog.SetMessage(LanguageConstants.getDictionary("Este compromisso está fechado!"));
							alertDialog.SetButton("Ok",delegate(object s, DialogClickEventArgs ev) {
								UserSession.getUserSession().putNotificationStatus(this.items[posClick].id,NotificationStatus.VIEWED);
								isInUpdate = false;
								alertDialog.Dismiss();
							});
							alertDialog.Show ();
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the row text from the sender's name in the session, a translated phrase and the
		/// commitment name; for NEW_COMMITMENT the result is the name, then the translated phrase
		/// with its own leading space, then commitmentName. Events with no case get a fixed
		/// fallback text.
		/// </summary>
		public String parseEvent(NotificationEvent mEvent, String senderID, String commitmentName) {
			string name = UserSession.getUserSession ().getUserFriend (senderID).name;
			switch (mEvent) {
			case NotificationEvent.COMMITMENT_CLOSED:
				return name + " " + LanguageConstants.getDictionary (" excluiu ") + " " + commitmentName;
			case NotificationEvent.COMMITMENT_EDITED:
				return name + " " +LanguageConstants.getDictionary (" editou ") + " " + commitmentName;
			case NotificationEvent.NEW_COMMITMENT:
				return name + LanguageConstants.getDictionary (" te adicionou em ") + commitmentName;
			case NotificationEvent.PAYMENT_CONFIRMATION:
				return name + LanguageConstants.getDictionary (" confirmou o pagamento ") + commitmentName;
			case NotificationEvent.PAYMENT_MADE:
				return name + LanguageConstants.getDictionary (" pagou ") + commitmentName;
			case NotificationEvent.RECEIVED_MEME:
				return name + LanguageConstants.getDictionary(" te enviou um meme");
			default:
				return "Evento desconhecido";
			}
		}

		/// <summary>
		/// Per-view cache of a row's widgets, stored in the view's Tag, which is why it derives
		/// from Java.Lang.Object.
		/// </summary>
		class NotificationHolder : Java.Lang.Object
		{
			public TextView Description { get; set; }
			public ImageView Image { get; set; }
			public ImageView DeleteIcon { get; set; }
		}

	}
}
