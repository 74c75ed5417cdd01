/*
 * Static holder for the current Custom Tabs session. The session is kept only through a weak
 * reference, so storing it does not extend its lifetime. GetCurrentSession returns null before any
 * session is set and after the stored session has been collected.
 */
using Android.Support.CustomTabs;
using System;
using Android.Content;

namespace VALLAREN.UI.Droid.CustomChromeTabs
{
    public class SessionHelper
    {
        private static WeakReference<CustomTabsSession> sCurrentSession;

        /**
     * @return current, if any, {@link CustomTabsSession}.
     */
        public static CustomTabsSession GetCurrentSession()
        {
            CustomTabsSession session = null;
            sCurrentSession?.TryGetTarget(out session);
            return session;
        }

        /**
     * Setter for current {@link CustomTabsSession}.
     */
        public static void setCurrentSession(CustomTabsSession session)
        {
            // Passing null stores a weak reference to null, which later reads return as null.
            sCurrentSession = new WeakReference<CustomTabsSession>(session);
        }
    }
}
