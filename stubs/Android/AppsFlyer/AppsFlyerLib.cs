// Stand-in for the AppsFlyer SDK (Com.Appsflyer): tracking calls go to the device's analytics record;
// the device has no install attribution to report to the conversion listener.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Stubs.Android;

namespace Com.Appsflyer
{
    public interface IAppsFlyerConversionListener : IJavaObject { }

    public class AppsFlyerLib : Java.Lang.Object
    {
        public static AppsFlyerLib Instance { get; } = new AppsFlyerLib();

        public void StartTracking(Application application, string key) => Analytics.Record("appsflyer", "start_tracking", "");

        public void RegisterConversionListener(Context context, IAppsFlyerConversionListener listener) { }

        public void TrackEvent(Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
            => Analytics.Record("appsflyer", eventName, eventValues == null ? "" : string.Join(" ", eventValues.Select(v => v.Key + "=" + v.Value)));
    }
}
