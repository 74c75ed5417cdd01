using Android.App;
using Android.Support.CustomTabs;
using VALLAREN.UI.Droid.CustomChromeTabs;

namespace VALLAREN.UI.Droid
{
    /// <summary>
    /// Binds the Custom Tabs service for an activity and keeps its session. A URL opens in a Custom
    /// Tab, or through the fallback when no browser supports Custom Tabs.
    /// </summary>
    public class CustomTabActivityHelper : IServiceConnectionCallback
    {
        private CustomTabsClient mClient;
        private CustomTabsSession mCustomTabsSession;
        private CustomTabsServiceConnection mConnection;

        public static void OpenCustomTab(Activity activity, CustomTabsIntent customTabsIntent, Android.Net.Uri uri, ICustomTabFallback fallback)
        {
            if (CustomTabsClient.GetPackageName(activity, null) == null)
            {
                fallback?.OpenUri(activity, uri);
            }
            else
            {
                customTabsIntent.LaunchUrl(activity, uri);
            }
        }

        public void BindCustomTabsService(Activity activity)
        {
            if (mClient != null)
                return;
            var packageName = CustomTabsClient.GetPackageName(activity, null);
            if (packageName == null)
                return;
            mConnection = new ServiceConnection(this);
            CustomTabsClient.BindCustomTabsService(activity, packageName, mConnection);
        }

        public void UnbindCustomTabsService(Activity activity)
        {
            if (mConnection == null)
                return;
            activity.UnbindService(mConnection);
            mClient = null;
            mCustomTabsSession = null;
            mConnection = null;
        }

        /// <summary>
        /// Null until the service is connected. The session is also handed to SessionHelper, where
        /// the receiver of the tab's actions finds it.
        /// </summary>
        public CustomTabsSession GetSession()
        {
            if (mClient == null)
            {
                mCustomTabsSession = null;
            }
            else if (mCustomTabsSession == null)
            {
                mCustomTabsSession = mClient.NewSession(null);
                SessionHelper.setCurrentSession(mCustomTabsSession);
            }
            return mCustomTabsSession;
        }

        public void OnServiceConnected(CustomTabsClient client)
        {
            mClient = client;
        }

        public void OnServiceDisconnected()
        {
            mClient = null;
            mCustomTabsSession = null;
        }

        public interface ICustomTabFallback
        {
            void OpenUri(Activity activity, Android.Net.Uri uri);
        }
    }
}
