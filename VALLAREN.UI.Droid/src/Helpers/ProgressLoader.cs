using System;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using VALLAREN.BL.Core.Helpers.Interfaces;
using VALLAREN.UI.Droid.Views;

namespace VALLAREN.UI.Droid.Helpers
{
    /// <summary>
    /// The core's loader is the HUD of the home activity, shown on its UI thread.
    /// </summary>
    public class ProgressLoader : IProgressLoader
    {
        public void Show()
        {
            OnHomeView(view => view.ShowAndHUD());
        }

        public void Dismiss()
        {
            OnHomeView(view => view.DismissAndHUD());
        }

        static void OnHomeView(Action<HomeView> action)
        {
            var view = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity as HomeView;
            view?.RunOnUiThread(() => action(view));
        }
    }
}
