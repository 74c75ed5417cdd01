/*
 * Custom Tabs service connection that forwards connect and disconnect notifications to a callback.
 * The callback is held only through a weak reference, so the connection does not keep the
 * callback's owner alive. Once that owner is collected, notifications are silently dropped. The
 * Preserve attributes keep these members through linking because they are reached from Java.
 */
using Android.Content;
using Android.Support.CustomTabs;
using System;
using Object = Java.Lang.Object;

namespace VALLAREN.UI.Droid.CustomChromeTabs
{
    public class ServiceConnection : CustomTabsServiceConnection
    {
        private readonly WeakReference<IServiceConnectionCallback> mConnectionCallback;

        [global::Android.Runtime.Preserve(Conditional = true)]
        public ServiceConnection(IServiceConnectionCallback connectionCallback)
        {
            mConnectionCallback = new WeakReference<IServiceConnectionCallback>(connectionCallback);
        }

        [global::Android.Runtime.Preserve(Conditional = true)]
        public override void OnCustomTabsServiceConnected(ComponentName name, CustomTabsClient client)
        {
            IServiceConnectionCallback connectionCallback;
            // Both a collected target and a callback that was null at construction are treated as
            // having no listener.
            if (mConnectionCallback.TryGetTarget(out connectionCallback) && connectionCallback != null)
            {
                connectionCallback.OnServiceConnected(client);
            }
        }

        [global::Android.Runtime.Preserve(Conditional = true)]
        public override void OnServiceDisconnected(ComponentName name)
        {
            IServiceConnectionCallback connectionCallback;
            if (mConnectionCallback.TryGetTarget(out connectionCallback) && connectionCallback != null)
            {
                connectionCallback.OnServiceDisconnected();
            }
        }
    }
}
