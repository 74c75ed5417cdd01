/*
 * Checks that Localytics SDK callbacks reach a LocalyticsProxyListener. A tagged event raises the
 * proxy's event with the proxy itself as sender and is written to Analytics.Records. A push
 * delivered through GcmListenerService reaches the proxy's will-show delegate.
 */
using System.Collections.Generic;
using BrameFen.Android;
using BrameFen.AndroidPatch;
using Stubs.Android;
using Xunit;

namespace VALLAREN.Tests.Bindings
{
    public class LocalyticsEventTests
    {
        [Fact]
        public void TagEventReachesTheProxyListenersEvent()
        {
            var proxy = new LocalyticsProxyListener();
            object sender = null;
            proxy.LocalyticsDidTagEvent += (s, e) => sender = s;

            Localytics.TagEvent("SearchLaunched", new Dictionary<string, string> { { "Type", "Linkedin" } });

            Assert.Same(proxy, sender);
            Assert.Contains("localytics tagEvent SearchLaunched {Type=Linkedin}", Analytics.Records);
        }

        [Fact]
        public void APushShownByTheSdkReachesTheWillShowPushNotificationHandler()
        {
            var proxy = new LocalyticsProxyListener();
            PushCampaign shown = null;
            proxy.LocalyticsShouldShowPushNotification += (s, e) => { };
            proxy.LocalyticsWillShowPushNotification = (builder, campaign) => { shown = campaign; return builder; };
            // A full collection and finalizer pass runs before the push arrives, so the handlers
            // set on the proxy must still be reachable when the message is handled.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            var data = new Android.OS.Bundle();
            data.PutString("message", "3 new jobs");
            new GcmListenerService().OnMessageReceived("localytics", data);

            Assert.NotNull(shown);
        }
    }
}
