// Stand-in for the Localytics SDK binding's GcmListenerService (com.localytics.android.GcmListenerService):
// the push service the app's push service derives from; a delivered message goes to OnMessageReceived,
// and from there to the SDK's Java side.
using System;
using Android.OS;
using Android.Runtime;
using Stubs.Android.Jvm;

namespace BrameFen.Android
{
    [Register("com/localytics/android/GcmListenerService", DoNotGenerateAcw = true)]
    public class GcmListenerService : global::Android.App.Service
    {
        public GcmListenerService() { }

        public override IBinder OnBind(global::Android.Content.Intent intent) => null;

        public override global::Android.App.StartCommandResult OnStartCommand(global::Android.Content.Intent intent, global::Android.App.StartCommandFlags flags, int startId)
        {
            OnMessageReceived(intent.GetStringExtra("from"), intent.Extras);
            return global::Android.App.StartCommandResult.NotSticky;
        }

        public virtual void OnMessageReceived(string from, Bundle data)
            => Vm.Call(Vm.Obj(Handle), "onMessageReceived(Ljava/lang/String;Landroid/os/Bundle;)V", Vm.ToJava(from), Vm.ToJava(data));
    }
}
