/*
 * View model for the notification page that, once constructed, records in Settings that the
 * notification alert was shown.
 */
namespace VALLAREN.BL.Core
{
	public class NotificationViewModel :BaseViewModel
    {
		public NotificationViewModel(IBaseViewModelAssembler assemblerBase) : base(assemblerBase)
		{
            Settings.IsNotificationAlertAlreadyShow = true;
        }
		public override string PageViewName
		{
			get { return "NotificationPageView"; }
		}
	}
}
