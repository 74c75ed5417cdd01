/*
 * Service that records in shared preferences whether the app's task is alive. Starting it sets
 * isActivityRunning to true, and removal of the task from recents sets it to false. Binding to it
 * returns a DestroyAppServiceBinder that wraps this instance.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using VALLAREN.UI.Droid.Helpers;

namespace VALLAREN.UI.Droid
{
    [Service(Label = "DestroyAppService")]
    [IntentFilter(new string[] { "com.landerex.DestroyAppService" })]
    public class DestroyAppService : Service
    {
        IBinder binder;

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Log.Debug("AAAAAAAAAAAA", "DestroyAppService App is activity");

            PreferencesManager.setPreferenceByKey(this, "isActivityRunning", true);

            // NotSticky means the system does not restart the service on its own after killing it.
            return StartCommandResult.NotSticky;
        }

        public override IBinder OnBind(Intent intent)
        {
            binder = new DestroyAppServiceBinder(this);
            return binder;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnTaskRemoved(Intent rootIntent)
        {
            PreferencesManager.setPreferenceByKey(this, "isActivityRunning", false);

            base.OnTaskRemoved(rootIntent);
        }
    }
}
