using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Support.CustomTabs
{
    public static class CustomTabsHelper
    {
        private const string EXTRA_CUSTOM_TABS_KEEP_ALIVE = "android.support.customtabs.extra.KEEP_ALIVE";

        /// <summary>
        /// The browser binds to KeepAliveService while the tab is open, which keeps the app's
        /// process alive behind it.
        /// </summary>
        public static void AddKeepAliveExtra(Context context, Intent intent)
        {
            intent.PutExtra(EXTRA_CUSTOM_TABS_KEEP_ALIVE, new Intent(context, typeof(KeepAliveService)));
        }
    }

    [Service]
    public class KeepAliveService : Service
    {
        private static readonly Binder sBinder = new Binder();

        public override IBinder OnBind(Intent intent)
        {
            return sBinder;
        }
    }
}
