/*
 * Chooses the first screen at launch: when Settings.IsSearchViewShowable is false it navigates to
 * OnBoardingViewModel, otherwise to HomeViewModel, resolving the navigation service from the Mvx
 * container each time.
 */
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System;

namespace VALLAREN.BL.Core
{
    public class AppStart : IMvxAppStart
    {
        public enum OpenApp
        {
            OpenFromNotification = 0,
            OpenFromLink = 1
        }

        /// <summary>
        /// Being async void, it cannot be awaited or observed by callers; the hint argument is
        /// ignored, and a failed navigation is only traced, with its message and inner message, not
        /// rethrown.
        /// </summary>
        public async void Start(object hint = null)
        {
            if (!Settings.IsSearchViewShowable)
            {
                try
                {
                    await Mvx.Resolve<IMvxNavigationService>().Navigate<OnBoardingViewModel>();
                }
                catch (Exception ex)
                {
                    Mvx.TaggedTrace(GetType().Name, "Exception :" + ex.Message);
                    Mvx.TaggedTrace(GetType().Name, "InnerException :" + ex.InnerException?.Message);
                }
            }
            else
            {
                try
                {
                    await Mvx.Resolve<IMvxNavigationService>().Navigate<HomeViewModel>();
                }
                catch (Exception ex)
                {
                    Mvx.TaggedTrace(GetType().Name, "Exception :" + ex.Message);
                    Mvx.TaggedTrace(GetType().Name, "InnerException :" + ex.InnerException?.Message);
                }
            }           
        }
    }
}
