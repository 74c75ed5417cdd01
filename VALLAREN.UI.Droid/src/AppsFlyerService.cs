using Android.App;
using Com.Appsflyer;
using VALLAREN.BL.Core;

namespace VALLAREN.UI.Droid
{
    public class AppsFlyerService : IAppsFlyerService
    {
        void IAppsFlyerService.TrackEvent(string eventName)
        {
            AppsFlyerLib.Instance.TrackEvent(Application.Context, eventName, null);
        }
    }

    /// <summary>
    /// Receives AppsFlyer's install attribution, which the app does not use.
    /// </summary>
    public class AppsFlyerConversionDelegate : Java.Lang.Object, IAppsFlyerConversionListener
    {
    }
}
