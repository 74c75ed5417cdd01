/*
 * Shows the onboarding page: construction logs a page-view event and marks the notification alert
 * as not yet shown, while Initialize simply defers to the base.
 */
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace VALLAREN.BL.Core
{
    public class OnBoardingViewModel : BaseViewModel
    {
        #region Constructor
        public OnBoardingViewModel(IBaseViewModelAssembler baseAssembler, IBaseViewModelAssembler assemblerBase)
            : base(assemblerBase)
        {
            LocalyticsLog(LocalyticsEnum.OnBoardingPageView.ToString());
			// Reset on every construction, so each onboarding run starts with this flag false.
			Settings.IsNotificationAlertAlreadyShow = false;
        }
        #endregion

        #region Life Cycle
        public override Task Initialize()
        {
            return base.Initialize();
        }
		#endregion

		public override string PageViewName => "OnBoardingPageView";
    }
}
