// Stand-in for the Java side of the Localytics SDK (com.localytics.android) and of its Xamarin
// helper library com.localytics.androidpatch, as classes of the managed Java VM. Each call of the
// app is printed and kept as "analytics: localytics <call> <values>"; tag events go on to the
// analytics listener, pushes through the messaging listener.
using System.Collections.Generic;
using System.Linq;

namespace Stubs.Android.Jvm
{
    static partial class JavaSide
    {
        const string L = "com/localytics/android/", AP = "com/localytics/androidpatch/";
        const string Push = "L" + L + "PushCampaign;", Places = "L" + L + "PlacesCampaign;";
        static readonly string[] AnalyticsCalls = { "localyticsDidTagEvent(Ljava/lang/String;Ljava/util/Map;J)V", "localyticsSessionDidOpen(ZZZ)V", "localyticsSessionWillClose()V", "localyticsSessionWillOpen(ZZZ)V" };
        static readonly string[] LocationCalls = { "localyticsDidTriggerRegions(Ljava/util/List;L" + AP + "LLRegionEvent;)V", "localyticsDidUpdateLocation(Landroid/location/Location;)V", "localyticsDidUpdateMonitoredGeofences(Ljava/util/List;Ljava/util/List;)V" };
        static readonly string[] InAppCalls = { "localyticsDidDismissInAppMessage()V", "localyticsDidDisplayInAppMessage()V", "localyticsWillDismissInAppMessage()V", "localyticsWillDisplayInAppMessage()V" };

        // The values of a call as printed: text, numbers, maps, lists and enum names.
        static string Describe(object v) => v switch
        {
            bool b => b ? "true" : "false",
            JObject o when o.Native is string || o.Native is System.ValueType => Describe(o.Native),
            JObject o when o.Native is Dictionary<object, object> m => "{" + string.Join(", ", m.Select(e => Describe(e.Key) + "=" + Describe(e.Value))) + "}",
            JObject o when o.Native is List<object> l => "[" + string.Join(", ", l.Select(Describe)) + "]",
            JObject o when o.Get("name") is string n => n,
            JObject _ => null,
            _ => v?.ToString()
        };
        static string Describe(object[] a) => string.Join(" ", a.Select(Describe).Where(s => s != null));

        static JObject Proxy(JObject listener, string kind) => ((JObject)listener.Get("owner")).Get(kind) as JObject;

        static partial void DefineLocalytics()
        {
            Interface(L + "AnalyticsListener", AnalyticsCalls);
            Interface(L + "MessagingListener", "localyticsShouldShowPushNotification(" + Push + ")Z",
                "localyticsWillShowPushNotification(Landroid/support/v4/app/NotificationCompat$Builder;" + Push + ")Landroid/support/v4/app/NotificationCompat$Builder;");
            Interface(L + "LocationListener");
            Interface(AP + "IAnalyticsProxyListener", AnalyticsCalls);
            Interface(AP + "ILocationProxyListener", LocationCalls);
            Interface(AP + "IMessagingProxyListener", InAppCalls.Concat(new[] {
                "localyticsShouldShowPlacesPushNotification(" + Places + ")Z", "localyticsShouldShowPushNotification(" + Push + ")Z",
                "localyticsWillShowPlacesPushNotification(Ljava/lang/Object;" + Places + ")Ljava/lang/Object;",
                "localyticsWillShowPushNotification(Ljava/lang/Object;" + Push + ")Ljava/lang/Object;" }).ToArray());
            Enum(AP + "LLRegionEvent", "ENTER", "EXIT");
            Enum(L + "Localytics$ProfileScope", "ORGANIZATION", "APPLICATION");
            foreach (var n in new[] { "Campaign", "Region" })
                Vm.Define(L + n).Def("describeContents()I").Def("writeToParcel(Landroid/os/Parcel;I)V");
            Vm.Define(L + "PushCampaign", L + "Campaign").Def("getMessage()Ljava/lang/String;", (s, a) => Str(s.Get("message")));
            Vm.Define(L + "PlacesCampaign", L + "Campaign");
            Vm.Define(L + "CircularRegion", L + "Region");

            var sdk = Vm.Define(L + "Localytics");
            JBody record(string call) => (s, a) => { Analytics.Record("localytics", call, Describe(a)); return null; };
            JBody keep(string call, string field) => (s, a) => { sdk.Set(field, a[0]); return record(call)(s, a); };
            JBody tag(int n) => (s, a) =>
            {
                record("tagEvent")(s, a);
                return Vm.Call(sdk.Get("analytics") as JObject, AnalyticsCalls[0], a[0], n > 1 ? a[1] : null, n > 2 ? a[2] : 0L);
            };
            // Most of these statics only record the call: autoIntegrate registers no lifecycle
            // callbacks here, so no session ever opens or closes, and setLocationMonitoringEnabled
            // starts no location or geofence monitoring, unlike the real SDK. The listener setters
            // store the listener without recording anything.
            sdk.Static("isLoggingEnabled()Z", (s, a) => sdk.Get("logging") is bool b && b)
                .Static("setLoggingEnabled(Z)V", keep("setLoggingEnabled", "logging"))
                .Static("getCustomerId()Ljava/lang/String;", (s, a) => sdk.Get("customerId"))
                .Static("setCustomerId(Ljava/lang/String;)V", keep("setCustomerId", "customerId"))
                .Static("getPushRegistrationId()Ljava/lang/String;", (s, a) => sdk.Get("pushRegistrationId"))
                .Static("setPushRegistrationId(Ljava/lang/String;)V", keep("setPushRegistrationId", "pushRegistrationId"))
                .Static("tagEvent(Ljava/lang/String;)V", tag(1))
                .Static("tagEvent(Ljava/lang/String;Ljava/util/Map;)V", tag(2))
                .Static("tagEvent(Ljava/lang/String;Ljava/util/Map;J)V", tag(3))
                .Static("autoIntegrate(Landroid/app/Application;Ljava/lang/String;)V", record("autoIntegrate"))
                .Static("tagScreen(Ljava/lang/String;)V", record("tagScreen"))
                .Static("setIdentifier(Ljava/lang/String;Ljava/lang/String;)V", record("setIdentifier"))
                .Static("setOptions(Ljava/util/Map;)V", record("setOptions"))
                .Static("setProfileAttribute(Ljava/lang/String;Ljava/lang/String;)V", record("setProfileAttribute"))
                .Static("addProfileAttributesToSet(Ljava/lang/String;[Ljava/lang/String;L" + L + "Localytics$ProfileScope;)V", record("addProfileAttributesToSet"))
                .Static("setCustomerEmail(Ljava/lang/String;)V", record("setCustomerEmail"))
                .Static("setCustomerFirstName(Ljava/lang/String;)V", record("setCustomerFirstName"))
                .Static("setCustomerLastName(Ljava/lang/String;)V", record("setCustomerLastName"))
                .Static("setLocationMonitoringEnabled(Z)V", record("setLocationMonitoringEnabled"))
                .Static("onNewIntent(Landroid/app/Activity;Landroid/content/Intent;)V", record("onNewIntent"))
                .Static("setAnalyticsListener(L" + L + "AnalyticsListener;)V", (s, a) => sdk.Set("analytics", a[0]))
                .Static("setMessagingListener(L" + L + "MessagingListener;)V", (s, a) => sdk.Set("messaging", a[0]))
                .Static("setLocationListener(L" + L + "LocationListener;)V", (s, a) => sdk.Set("location", a[0]));

            // A push: the messaging listener may veto it and restyles its notification.
            Vm.Define(L + "GcmListenerService", "android/content/Context")
                .Def("onMessageReceived(Ljava/lang/String;Landroid/os/Bundle;)V", (s, a) =>
                {
                    // The bundle's values live in its managed peer.
                    var bundle = (a[1] as JObject)?.Peer;
                    var message = bundle?.GetType().GetMethod("GetString", new[] { typeof(string) })?.Invoke(bundle, new object[] { "message" }) as string;
                    Analytics.Record("localytics", "pushReceived", message);
                    var campaign = Make(L + "PushCampaign", ("message", message));
                    var listener = sdk.Get("messaging") as JObject;
                    if (listener != null && !(bool)Vm.Call(listener, "localyticsShouldShowPushNotification(" + Push + ")Z", campaign)) return null;
                    var builder = Vm.Find("android/support/v4/app/NotificationCompat$Builder").Create(false);
                    return listener == null ? builder : Vm.Call(listener, "localyticsWillShowPushNotification(Landroid/support/v4/app/NotificationCompat$Builder;" + Push + ")Landroid/support/v4/app/NotificationCompat$Builder;", builder, campaign);
                });

            // androidpatch: the SDK's listeners handed on to the proxy listeners the binding sets.
            var forward = Vm.Define(AP + "LocalyticsListener", "java/lang/Object", L + "AnalyticsListener", L + "MessagingListener", L + "LocationListener");
            foreach (var k in AnalyticsCalls) forward.Def(k, (s, a) => Vm.Call(Proxy(s, "analytics"), k, a));
            forward.Def("localyticsShouldShowPushNotification(" + Push + ")Z", (s, a) =>
                    Proxy(s, "messaging") is JObject p ? Vm.Call(p, "localyticsShouldShowPushNotification(" + Push + ")Z", a) : true)
                .Def("localyticsWillShowPushNotification(Landroid/support/v4/app/NotificationCompat$Builder;" + Push + ")Landroid/support/v4/app/NotificationCompat$Builder;", (s, a) =>
                    Proxy(s, "messaging") is JObject p ? Vm.Call(p, "localyticsWillShowPushNotification(Ljava/lang/Object;" + Push + ")Ljava/lang/Object;", a) : a[0]);
            Vm.Define(AP + "LocalyticsProxyListener")
                .Def("<init>()V", (s, a) =>
                {
                    var l = Make(AP + "LocalyticsListener", ("owner", s));
                    foreach (var kind in new[] { "Analytics", "Messaging", "Location" })
                        Vm.CallStatic(L + "Localytics", "set" + kind + "Listener(L" + L + kind + "Listener;)V", l);
                    return null;
                })
                .Def("setAnalyticsProxyListener(L" + AP + "IAnalyticsProxyListener;)V", (s, a) => s.Set("analytics", a[0]))
                .Def("setLocationProxyListener(L" + AP + "ILocationProxyListener;)V", (s, a) => s.Set("location", a[0]))
                .Def("setMessagingProxyListener(L" + AP + "IMessagingProxyListener;)V", (s, a) => s.Set("messaging", a[0]));
        }
    }
}
