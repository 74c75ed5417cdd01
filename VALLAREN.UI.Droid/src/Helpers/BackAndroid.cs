using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using VALLAREN.BL.Core.Helpers.Interfaces;

namespace VALLAREN.UI.Droid.Helpers
{
    /// <summary>
    /// Closing a view model on Android presses Back on the top activity.
    /// </summary>
    public class BackAndroid : IOnBackAndroid
    {
        public void OnBack()
        {
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            activity?.RunOnUiThread(() => activity.OnBackPressed());
        }
    }
}
