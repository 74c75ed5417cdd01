// Stand-in for Gcm.Client (Google Cloud Messaging client): registration hands out a registration id and
// broadcasts it as GCM does; the receiver passes the intents GCM delivers (registration, message) to the app's service.
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Gcm.Client
{
    public static class GcmClient
    {
        static string registrationId = "";
        static bool registeredOnServer;

        public static void CheckDevice(Context context) { }
        public static void CheckManifest(Context context) { }
        /// <summary>
        /// No server is contacted, sender ids are ignored, and the id is kept only in memory for
        /// this process.
        /// </summary>
        public static void Register(Context context, params string[] senderIds)
        {
            registrationId = "gcm-" + Guid.NewGuid().ToString("N");
            context.SendBroadcast(new Intent("com.google.android.c2dm.intent.REGISTRATION").PutExtra("registration_id", registrationId));
        }
        public static string GetRegistrationId(Context context) => registrationId;
        public static bool IsRegisteredOnServer(Context context) => registeredOnServer;
        public static void SetRegisteredOnServer(Context context, bool registered) => registeredOnServer = registered;
    }

    public abstract class GcmServiceBase : Service
    {
        protected GcmServiceBase(params string[] senderIds) { }

        protected abstract void OnRegistered(Context context, string registrationId);
        protected abstract void OnUnRegistered(Context context, string registrationId);
        protected abstract void OnMessage(Context context, Intent intent);
        protected abstract void OnError(Context context, string errorId);
        protected virtual bool OnRecoverableError(Context context, string errorId) => true;

        public override IBinder OnBind(Intent intent) => null;

        internal void HandleIntent(Context context, Intent intent)
        {
            // Every intent that is not a registration goes to OnMessage; OnError and
            // OnUnRegistered are never called here.
            if (intent.Action == "com.google.android.c2dm.intent.REGISTRATION")
                OnRegistered(context, intent.GetStringExtra("registration_id"));
            else
                OnMessage(context, intent);
        }
    }

    public abstract class GcmBroadcastReceiverBase<T> : BroadcastReceiver where T : GcmServiceBase, new()
    {
        public override void OnReceive(Context context, Intent intent) => new T().HandleIntent(context, intent);
    }
}
