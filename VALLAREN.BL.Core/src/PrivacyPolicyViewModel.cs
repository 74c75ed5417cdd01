/*
 * Backs the profile screen. The assembler gets this instance, fills the terms list and profile
 * texts on each appearance, and performs logout. Cached commands log analytics events and hand off
 * to base navigation commands, the email composer, the share service or a confirmation alert.
 * Logout takes two steps: LogoutCommand publishes an alert whose "OK" action is ExitCommand, and
 * ExitCommand runs the actual logout.
 */
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Email;
using MvvmCross.Plugins.Messenger;
using System;
using System.Collections.Generic;

namespace VALLAREN.BL.Core
{
	public class PrivacyPolicyViewModel : BaseViewModel
	{
		#region Assemblers
		private readonly IPrivacyPolicyViewModelAssembler _assembler;
        public IBaseViewModelAssembler _assemblerBase;
		#endregion

		#region Attribute Data
        private ObservableCollectionFast<PrivacyPolicyObjectView> _termsConditions;
        private MvxAsyncCommand _ChangePasswordCommand;
        private MvxAsyncCommand _ContactUsCommand;
        private MvxAsyncCommand _ShareCommand;
        private MvxAsyncCommand _RateAppCommand;
        private MvxAsyncCommand _TermsAndConditionsCommand;
        private MvxAsyncCommand _LogoutCommand;
        private MvxAsyncCommand _ExitCommand;

        private string _nameCompleteText;
        private string _emailText;
        private string _photoURL;

		#endregion

		#region Constructor
        public PrivacyPolicyViewModel(IPrivacyPolicyViewModelAssembler assembler, IBaseViewModelAssembler assemblerBase)
            : base(assemblerBase)
		{
            _assembler = assembler;
            _assemblerBase = assemblerBase;
            // This back-reference lets the assembler write into this view model.
            _assembler.ViewModel = this;
            // Starts with an empty list so bindings never see null before assembly.
            _termsConditions = new ObservableCollectionFast<PrivacyPolicyObjectView>();
		}
		#endregion

		#region Life Cycle
		/// <summary>
        /// Initialize instance of Privacy Policy
        /// </summary>
		/// <returns>The initialize.</returns>
		public override async Task Initialize()
        {
            _assembler.Assembly();
        }

        /// <summary>
        /// Appeared instance
        /// </summary>
        public override void Appeared()
        {
            base.Appeared();
            // Reruns assembly on every appearance, not only on first creation.
            Initialize();
        }
		#endregion

		#region Properties

		/// <summary>
		/// Sets or gets the list of Privacy Policies
		/// </summary>
		/// <value>The terms and conditions list.</value>
		public ObservableCollectionFast<PrivacyPolicyObjectView> TermsConditionsList
		{
			get { return _termsConditions; }
			set {
				_termsConditions = value;
				RaisePropertyChanged(() => TermsConditionsList);
			}
		}

        public override string PageViewName => "PrivacyPageView";
		
	    #endregion

        #region Commands

		/// <summary>
		/// Goes to sign in command.
		/// </summary>
		/// <value>The go to sign in command.</value>
        public IMvxAsyncCommand GoToSignInCommand
        {
            // Unlike the other commands, this getter builds a new command on every read rather
            // than caching one.
            get { return new MvxAsyncCommand(DoGoToSignInCommand); }
        }

        /// <summary>
        /// Does the go to sign in command.
        /// </summary>
        /// <returns>The go to sign in command.</returns>
        private async Task DoGoToSignInCommand()
        {
			Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignInBtnProfileClick.ToString());
            // Logs the click first, then starts the base sign-in navigation without awaiting it.
            BaseGoToSignInCommand.ExecuteAsync();
        }

        /// <summary>
        /// Goes to sign up command.
        /// </summary>
        /// <value>The go to sign up command.</value>
        public IMvxAsyncCommand GoToSignUpCommand
        {
            // Also builds a fresh command on every read.
            get { return new MvxAsyncCommand(DoGoToSignUpCommand); }
        }

        /// <summary>
        /// Does the go to sign up command.
        /// </summary>
        /// <returns>The go to sign up command.</returns>
        private async Task DoGoToSignUpCommand()
        {
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpBtnProfileClick.ToString());
            BaseGoToSignUpCommand.ExecuteAsync();
        }

        /// <summary>
        /// Changes the password command.
        /// </summary>
        /// <value>The change password command.</value>
        public IMvxAsyncCommand ChangePasswordCommand
        {
            get
            {
                // The first read builds the command and later reads return the same instance, so
                // bindings keep a stable reference.
                _ChangePasswordCommand = _ChangePasswordCommand ?? new MvxAsyncCommand(ChangePassword);
                return _ChangePasswordCommand;
            }
        }

        /// <summary>
        /// Contacts the us command.
        /// </summary>
        /// <value>The contact us command.</value>
        public IMvxAsyncCommand ContactUsCommand
        {
            get
            {
                _ContactUsCommand = _ContactUsCommand ?? new MvxAsyncCommand(ContactUs);
                return _ContactUsCommand;
            }
        }

        /// <summary>
        /// Shares the command.
        /// </summary>
        /// <value>The share command.</value>
        public IMvxAsyncCommand ShareCommand
        {
            get
            {
                _ShareCommand = _ShareCommand ?? new MvxAsyncCommand(Share);
                return _ShareCommand;
            }
        }

        public IMvxAsyncCommand RateAppCommand
        {
            get
            {
                _RateAppCommand = _RateAppCommand ?? new MvxAsyncCommand(RateApp);
                return _RateAppCommand;
            }
        }

        public IMvxAsyncCommand TermsAndConditionsCommand
        {
            get
            {
                _TermsAndConditionsCommand = _TermsAndConditionsCommand ?? new MvxAsyncCommand(TermsAndConditions);
                return _TermsAndConditionsCommand;
            }
        }

        public IMvxAsyncCommand LogoutCommand
        {
            get
            {
                // Despite its name, this command only asks for confirmation: it runs exitCommand,
                // which publishes the logout alert.
                _LogoutCommand = _LogoutCommand ?? new MvxAsyncCommand(exitCommand);
                return _LogoutCommand;
            }
        }

        public IMvxAsyncCommand ExitCommand
        {
            get
            {
                // Runs the real logout; the alert built in exitCommand uses this command as its
                // "OK" action.
                _ExitCommand = _ExitCommand ?? new MvxAsyncCommand(DoLogoutCommand);
                return _ExitCommand;
            }
        }

        #endregion

        #region ActionsProfileItem

        public virtual string EmailSend
        {
            // The recipient address depends on the platform: one for iOS and one for every other
            // platform.
            get { return Settings.IsIOS ? "support-app-ios@mobileapp.example" : "support-app-android@mobileapp.example"; }
        }

        public virtual string EmailSubject
        {
            // Localized subject looked up under "ContactEmailSubject".
            get { return TextSource.GetText("ContactEmailSubject"); }
        }

        public virtual string EmailBody
        {
            // Leading blank lines leave room for the user's message above a separator. Below it
            // come one line each for app version, OS version, locale, phone ID, model, platform,
            // current country and the logged user's email or ID.
            get { return "\n \n \n ----------------------------------------- \n AppVersion: "+DeviceInfo.AppVersion+" \n OsVersion: "+DeviceInfo.OsVersion+" \n Locale: "+DeviceInfo.Locale+" \n Phone ID: "+DeviceInfo.PhoneId+" \n Phone Model: "+DeviceInfo.PhoneModel+" \n Platform: "+DeviceInfo.Platform+" \n Country: "+Settings.CurrentCountry+" \n UserId: "+UserEmailOrIdLogged; }
        }

        public virtual string NameCompleteText
        {
            get { return _nameCompleteText; }
            set {
                _nameCompleteText = value;
                RaisePropertyChanged(() => NameCompleteText);
            }
        }
        public virtual string EmailText
        {
            get { return _emailText; }
            set {
                _emailText = value;
                RaisePropertyChanged(() => EmailText);
            }
        }
        public virtual string PhotoURL
        {
            get { return _photoURL; }
            set {
                _photoURL = value;
                RaisePropertyChanged(() => PhotoURL);
            }
        }

        /// <summary>
        /// Does the go to home view model command.
        /// </summary>
        private void DoGoToHomeViewModelCommand()
        {
            // Closes this view; the close is started but not awaited.
            CloseCommand.ExecuteAsync();
        }

        /// <summary>
        /// Does the logout command.
        /// </summary>
        /// <returns>The logout command.</returns>
        private async Task DoLogoutCommand()
        {
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.EventLogout.ToString());
            // Waits for the assembler's logout to finish before the iOS-only close, so the view is
            // not closed mid-logout.
            await _assembler.Logout();

            // On other platforms the view stays open after logout.
            if (Settings.IsIOS)
            {
                CloseCommand.ExecuteAsync();
            }
        }

        /// <summary>
        /// Does the rate app.
        /// </summary>
        /// <returns>The rate app.</returns>
        private async Task RateApp()
        {
            // Only records the analytics event; nothing else happens here.
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.RateAppClick.ToString());
        }

        /// <summary>
        /// Changes the password.
        /// </summary>
        /// <returns>The password.</returns>
        private async Task ChangePassword()
        {
            // Passes the displayed EmailText as the navigation argument to the choose-password
            // screen.
            BaseGoToChoosePasswordCommand.ExecuteAsync(EmailText);
        }

        /// <summary>
        /// Contacts us.
        /// </summary>
        /// <returns>The us.</returns>
        private async Task ContactUs()
        {
            // Resolved from the IoC container on each call rather than injected.
            IMvxComposeEmailTaskEx email = Mvx.Resolve<IMvxComposeEmailTaskEx>();

            if (email.CanSendEmail)
            {
                // Logged as a screen, not as an event, unlike the other clicks here.
                LocalyticsLogScreen(LocalyticsEnum.ContactUsClick.ToString());

                // The arguments are EmailSend, an empty string, the subject, the device-info body,
                // false, and a localized title.
                email.ComposeEmail(EmailSend, string.Empty, EmailSubject, EmailBody, false, TextSource.GetText("ContactWithTitlePopUp"));
            }
            else
            {
                LocalyticsLogScreen(LocalyticsEnum.ContactUsImpossibleSendEmail.ToString());
                // When CanSendEmail is false, the localized "ContactUsNoEmailText" error is
                // reported instead.
                ReportError("ContactUsNoEmailText");
            }
        }

        private async Task TermsAndConditions()
        {
            BaseGoToTermsAndConditionCommand.ExecuteAsync();
        }

        /// <summary>
        /// Share this instance.
        /// </summary>
        private async Task Share()
        {
            // Shares a platform-specific link with a localized message, passing this view model as
            // the last argument.
            Mvx.Resolve<IShareService>().ShareUrl(new Uri(Settings.IsIOS ? "http://goo.gl/8rx1Ji": "http://goo.gl/a4rdqp"), "Landerex", TextSource.GetText("ShareAppText"), this);
        }    

        private async Task exitCommand()
        {
            // The alert gets two buttons: "OK" bound to ExitCommand and a localized close label
            // bound to no command. Add throws if the close label is also "OK", so the two keys
            // must differ.
            Dictionary<string,IMvxAsyncCommand> actions = new Dictionary<string,IMvxAsyncCommand>();
			actions.Add("OK", ExitCommand);
			actions.Add(TextSource.GetText("CloseTerms"), null);

			var message = new AlertMessageWithActions(this, null, "LogoutMessage", actions, ErrorMessage.AlertType.Info);

            // The alert is shown by whatever subscribes to AlertMessageWithActions on the
            // messenger; this method returns without waiting for a choice.
            Utils.Messenger.Publish<AlertMessageWithActions>(message);
        }
			
        #endregion

		/// <summary>
		/// Six profile actions; their underlying values run from 0 to 5 in the order listed.
		/// </summary>
		public enum ProfileItemEnum {
			ChangePassword,
			ShareApp,
			ContactUs,
			RateApp,
			ViewTerms,
			Logout}
		;

    }
}
