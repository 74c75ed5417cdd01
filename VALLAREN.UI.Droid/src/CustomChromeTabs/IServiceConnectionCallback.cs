using Android.Support.CustomTabs;

namespace VALLAREN.UI.Droid.CustomChromeTabs
{
    /// <summary>
    /// Told by ServiceConnection when the Custom Tabs service connects or goes away.
    /// </summary>
    public interface IServiceConnectionCallback
    {
        void OnServiceConnected(CustomTabsClient client);
        void OnServiceDisconnected();
    }
}
