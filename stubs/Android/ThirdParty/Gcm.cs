// Stands in for the Gcm.Client component: registration hands the app's GcmServiceBase subclass a made-up id,
// and the host delivers pushes to it with GcmClient.DeliverMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Gcm.Client
{
    public static class GcmClient
    {
        static GcmServiceBase service;

        public static void CheckDevice(Context context) { }

        public static void CheckManifest(Context context) { }

        /// <summary>
        /// Contacts no server: a fresh random id reaches the service's OnRegistered at once, on the
        /// calling thread.
        /// </summary>
        public static void Register(Context context, params string[] senderIds) =>
            Handle(context, new Intent("com.google.android.c2dm.intent.REGISTRATION").PutExtra(GcmServiceBase.RegistrationIdExtra, "gcm-" + Guid.NewGuid().ToString("N")));

        public static void DeliverMessage(Context context, IDictionary<string, string> extras)
        {
            var intent = new Intent("com.google.android.c2dm.intent.RECEIVE");
            foreach (var extra in extras)
                intent.PutExtra(extra.Key, extra.Value);
            ActivityThread.Run(() => Handle(context, intent));
        }

        internal static void Handle(Context context, Intent intent)
        {
            service ??= (GcmServiceBase)Activator.CreateInstance(context.GetType().Assembly.GetTypes()
                .First(t => t.IsSubclassOf(typeof(GcmServiceBase)) && !t.IsAbstract));
            service.Handle(intent);
        }
    }

    public abstract class GcmServiceBase : IntentService
    {
        internal const string RegistrationIdExtra = "registration_id";

        protected GcmServiceBase(params string[] senderIds) { }

        protected abstract void OnMessage(Context context, Intent intent);
        protected abstract void OnError(Context context, string errorId);
        protected abstract void OnRegistered(Context context, string registrationId);
        protected abstract void OnUnRegistered(Context context, string registrationId);

        internal void Handle(Intent intent) => OnHandleIntent(intent);

        /// <summary>
        /// Tells apart only registration and message intents, so OnError and OnUnRegistered are
        /// never called here, unlike the component.
        /// </summary>
        protected override void OnHandleIntent(Intent intent)
        {
            var registrationId = intent.GetStringExtra(RegistrationIdExtra);
            if (registrationId != null)
                OnRegistered(this, registrationId);
            else
                OnMessage(this, intent);
        }
    }

    public class GcmBroadcastReceiverBase<TService> : BroadcastReceiver where TService : GcmServiceBase
    {
        public override void OnReceive(Context context, Intent intent) => GcmClient.Handle(context, intent);
    }

    public class Resource
    {
        public class String
        {
            public static int library_name;
        }
    }
}
