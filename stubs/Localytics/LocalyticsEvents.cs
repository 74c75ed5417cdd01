// Stand-in for the Localytics Xamarin add-on's LocalyticsEvents: SubscribeToAll hands the SDK a
// messaging listener that raises OnLocalyticsWillShowPushNotification for each push shown.
using System;
using Android.Runtime;
using Android.Support.V4.App;
using BrameFen.Android;
using BrameFen.AndroidPatch;

namespace LocalyticsBindingXamarinAndroid
{
    public delegate NotificationCompat.Builder LocalyticsWillShowPushNotificationHandler(NotificationCompat.Builder builder, PushCampaign campaign);

    public static class LocalyticsEvents
    {
        static LocalyticsProxyListener proxyListener;

        public static event LocalyticsWillShowPushNotificationHandler OnLocalyticsWillShowPushNotification;

        public static void SubscribeToAll()
        {
            proxyListener = new LocalyticsProxyListener();
            proxyListener.SetMessagingProxyListener(new MessagingListener());
        }

        class MessagingListener : Java.Lang.Object, IMessagingProxyListener
        {
            public void LocalyticsDidDismissInAppMessage() { }
            public void LocalyticsDidDisplayInAppMessage() { }
            public void LocalyticsWillDismissInAppMessage() { }
            public void LocalyticsWillDisplayInAppMessage() { }
            public bool LocalyticsShouldShowPlacesPushNotification(PlacesCampaign p0) => true;
            public bool LocalyticsShouldShowPushNotification(PushCampaign p0) => true;
            public Java.Lang.Object LocalyticsWillShowPlacesPushNotification(Java.Lang.Object p0, PlacesCampaign p1) => p0;

            public Java.Lang.Object LocalyticsWillShowPushNotification(Java.Lang.Object p0, PushCampaign p1)
            {
                var builder = p0.JavaCast<NotificationCompat.Builder>();
                foreach (LocalyticsWillShowPushNotificationHandler h in OnLocalyticsWillShowPushNotification?.GetInvocationList() ?? new Delegate[0])
                    builder = h(builder, p1);
                return builder;
            }
        }
    }
}
