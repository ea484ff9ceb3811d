// Stands in for Android.App notifications: Notify records the notification's title and text for the host, replacing one of the same id.
using System;
using Android.Content;

namespace Android.App
{
    [Flags]
    public enum NotificationFlags { AutoCancel = 16 }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 134217728 }

    public class Notification : Java.Lang.Object
    {
        public string Title { get; private set; }
        public string Text { get; private set; }
        public NotificationFlags Flags { get; set; }
        internal int Id;

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            /// <summary>
            /// The intent is dropped, so tapping a recorded notification opens nothing.
            /// </summary>
            public Builder SetContentIntent(PendingIntent intent) => this;
            public Builder SetSmallIcon(int icon) => this;
            public Notification Build() => n;
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();

        public void Notify(int id, Notification notification)
        {
            notification.Id = id;
            lock (ActivityThread.Notifications)
            {
                ActivityThread.Notifications.RemoveAll(n => n.Id == id);
                ActivityThread.Notifications.Add(notification);
            }
        }
    }

    public class PendingIntent : Java.Lang.Object { }

    public class TaskStackBuilder : Java.Lang.Object
    {
        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder();
        public TaskStackBuilder AddParentStack(Java.Lang.Class sourceActivityClass) => this;
        public TaskStackBuilder AddNextIntent(Intent nextIntent) => this;
        /// <summary>
        /// This returns an empty PendingIntent, and the stack built above is not kept.
        /// </summary>
        public PendingIntent GetPendingIntent(int requestCode, PendingIntentFlags flags) => new PendingIntent();
    }
}
