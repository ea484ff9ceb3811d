/*
 * Handles Google Cloud Messaging (GCM) push messages. The broadcast receiver accepts receive,
 * registration and retry intents only from senders holding the C2DM send permission and only for
 * the app's category. It hands them to PushHandlerService, which is built with the same sender
 * IDs. Each message that has text becomes a system notification that opens MainActivity.
 * Registration callbacks store the ID in a static property, and errors are only written to the
 * console.
 */
using System;
using Android.App;
using Android.Content;
using Gcm.Client;

using MireZa.BL.Session;
using MireZa;

using Newtonsoft.Json;
using Android.Provider;
using Android.Media;
using Android.OS;

using MireZa.BL.Commitments;
using MireZa.BL.Expenses;




namespace NorreNex
{
	[BroadcastReceiver(Permission="com.google.android.c2dm.permission.SEND")]
	[IntentFilter(new [] {"com.google.android.c2dm.intent.RECEIVE"}, Categories = new [] {"com.dm.memery2"})]
	[IntentFilter(new [] {"com.google.android.c2dm.intent.REGISTRATION"}, Categories = new [] {"com.dm.memery2"})]
	[IntentFilter(new [] {"com.google.android.gcm.intent.RETRY"}, Categories = new [] {"com.dm.memery2"})]
	public class NotificationsBroadcastReceiver : GcmBroadcastReceiverBase<PushHandlerService>
	{

		//IMPORTANT: Replace with your GCM Sender ID
		public static string[] SenderIDs = new[] {"YOUR_GCM_SENDER_ID"};


	}


	[Service(Exported = false)]
	[IntentFilter(new[] {"com.google.android.c2dm.intent.RECEIVE"})]
	public class PushHandlerService : GcmServiceBase
	{


		// This holds the ID from the latest registration callback. Only the service can set it.
		public static string RegistrationID
		{
			get;
			private set;
		}

		// The service registers with the sender IDs declared on the receiver, so both use the same
		// list.
		public PushHandlerService() : base(NotificationsBroadcastReceiver.SenderIDs) {}


		protected override void OnMessage(Context context, Intent intent)
		{



			var title = "Memery";
			// If the message has no "title" extra, "Memery" is used as the title.
			if(intent.Extras.ContainsKey("title"))
				title = intent.Extras.GetString("title");

			var message = intent.Extras.GetString("message");

			// A message with no text, or empty text, is dropped without showing a notification.
			if (string.IsNullOrEmpty (message)) {
				return;
			}

			// Create an intent to open


			var targetIntent = new Intent(this, typeof(MainActivity));

			// Create a TaskStackBuilder to build the artificial back stack
			TaskStackBuilder stackBuilder = TaskStackBuilder.Create (this);
			// Adding MainActivity's parent stack means that pressing Back from the opened activity
			// follows the declared parent chain.
			stackBuilder.AddParentStack (Java.Lang.Class.FromType (typeof(MainActivity)));
			stackBuilder.AddNextIntent (targetIntent);
			// Return the newly constructed PendingIntent

			PendingIntent resultPendingIntent = stackBuilder.GetPendingIntent (0, PendingIntentFlags.UpdateCurrent);

			var notificationManager = GetSystemService(NotificationService) as NotificationManager;

			var notification = new Notification.Builder(this)
				.SetContentIntent(resultPendingIntent)
				.SetContentTitle(title)
				.SetContentText(message)
				.SetSmallIcon (Resource.Drawable.memery)
				.SetContentIntent(resultPendingIntent)
				.Build();

			// AutoCancel removes the notification once the user taps it.
			notification.Flags = NotificationFlags.AutoCancel;
			// Every notification is posted with id 0, so a new message replaces the one already
			// shown.
			notificationManager.Notify(0, notification);



		}

		protected override void OnError(Context context, string errorId)
		{
			System.Console.Out.WriteLine (errorId);

		}

		protected override void OnRegistered(Context context, string registrationId)
		{
			RegistrationID = registrationId;

		}

		protected override void OnUnRegistered(Context context, string registrationId)
		{
			// The ID passed to the unregister callback is stored in place of the registered one.
			RegistrationID = registrationId;

		}
	}
}
