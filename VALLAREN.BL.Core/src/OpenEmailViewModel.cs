/*
 * View model for the open-email page: it picks the text key for its description and decides where
 * closing the page leads.
 */
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
namespace VALLAREN.BL.Core
{
    public class OpenEmailViewModel : BaseViewModel<string>
    {
        private bool isFromForgot;
        /// <summary>
        /// Default key, kept when Initialize receives null or an empty string.
        /// </summary>
        private string textKey = "AlertConfirmEmail";
		public OpenEmailViewModel(IBaseViewModelAssembler assemblerBase) : base(assemblerBase)
		{
            Settings.IsCountryViewShowable = false;
        }
        public override async Task Initialize(string textKey)
        {
            // Only this exact key sets IsFromForgot; it also passes the check below, so it becomes
            // the description key too.
            if (textKey == "VerifyEmailPwdOL")
            {
                isFromForgot = true;
            }
            if (!string.IsNullOrEmpty(textKey))
            {
                this.textKey = textKey;
            }
        }

        public string DescriptionText
        {
            get { return TextSource.GetText(textKey); }
        }

        public override string PageViewName
        {
            get { return "OpenEmailPageView"; }
        }

        public bool IsFromForgot
        {
            get { return isFromForgot; }
        }

        public override MvxAsyncCommand CloseCommand
        {
            get
            {
                // A new command is built on each get. When the search view is showable, iOS goes
                // home and other platforms close this page; otherwise Android goes home and other
                // platforms open notifications.
                return new MvxAsyncCommand(async () =>
                {
                    if(Settings.IsSearchViewShowable)
                    {
                        if(Settings.IsIOS)
                            BaseGoToHomeCommand.ExecuteAsync(string.Empty);
                        else
						    Close(this);
                    }
                    if (!Settings.IsSearchViewShowable)
                    {
						if(Settings.IsAndroid)
                            BaseGoToHomeCommand.ExecuteAsync(string.Empty);
                        else
						    BaseGoToNotificationCommand.ExecuteAsync();
                    }

                });
            }
        }
    }
}
