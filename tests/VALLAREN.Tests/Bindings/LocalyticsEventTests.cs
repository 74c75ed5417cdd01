/*
 * Checks that Localytics.TagEvent raises LocalyticsDidTagEvent on a LocalyticsProxyListener with
 * that proxy as sender, and that it also adds an analytics record in which the attribute
 * dictionary is written as {Type=Linkedin}.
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
    }
}
