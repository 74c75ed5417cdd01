/*
 * Serves as the shared MvvmCross base for the app's screens: bindable state flags, cached
 * navigation commands, advert selection and next-job handling, search and location suggestion
 * lists, and analytics helpers. Each derived class supplies PageViewName and an
 * IBaseViewModelAssembler, and the constructor gives the assembler a back-reference so it can
 * supply share URLs, next adverts, location suggestions and connectivity checks. Most commands are
 * built on the first read of their property and cached in a backing field. Several of those
 * getters log a screen view on every read, not only the first. Command results and iOS setter
 * lookups update the bound lists on the main thread through the MvvmCross dispatcher.
 */
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform.Core;
using MvvmCross.Localization;
using VALLAREN.BL.Core.Helpers.Interfaces;
using MvvmCross.Plugins.Messenger;
using System.Collections.ObjectModel;
using System.Globalization;
using MvvmCross.Platform;

namespace VALLAREN.BL.Core
{
    /// <summary>
    /// DoClose, LocalyticsCloseSignEvent, ChangeCountryCommand and TrackingAdvert-related logging
    /// branch on the concrete derived type, so adding a new screen type can change which path those
    /// methods take.
    /// </summary>
    public abstract class BaseViewModel : MvxViewModel
    {
        /// <summary>
        /// Set once in the constructor; every data, tracking and routing call in this class goes
        /// through it, and it holds a reference back to this view model.
        /// </summary>
        IBaseViewModelAssembler _assembler;
        /// <summary>
        /// Backing store for Advert. The show and next-advert commands write it directly, so no
        /// change notification is raised when the current advert changes.
        /// </summary>
        public AdvertObjectView _advert;

        /// <summary>
        /// Backing field for WhereStatementFromIp. GoToAdvertListWithoutParametersCommand reads it
        /// when the command runs, not when the command is built.
        /// </summary>
        private string whereStatementFromIp;
        /// <summary>
        /// Parsed as an integer each time an advert is shown; a positive value enables the next-job
        /// flow, and null or empty leaves it disabled.
        /// </summary>
        public string nextEnabledRaw;

        /// <summary>
        /// Together with the platform check in BaseShowAdvertViewCommand, this decides whether
        /// showing an advert navigates. Off iOS, a false value means the command only records
        /// tracking and stores the advert.
        /// </summary>
        public bool IsChromeAvailable = false;

        /// <summary>
        /// The three suggestion lists are created here, so bindings and FilterSearchWhat find
        /// non-null collections from the start.
        /// </summary>
        protected BaseViewModel(IBaseViewModelAssembler assembler)
        {
            _assembler = assembler;
            _assembler.ViewModel = this;
            _listLocations = new ObservableCollectionFast<AutoCompleteLocationsObjectView>();
            _listSearchTerms = new ObservableCollectionFast<JobSeekerSearchesObjectView>();
            _listRecentSearches = new ObservableCollectionFast<JobSeekerSearchesObjectView>();
        }

        /// <summary>
        /// A new binder is returned on each read, keyed to this namespace and the "BaseViewModel"
        /// type name; DoShareUrl resolves its "EmailSubject" text through it.
        /// </summary>
        public virtual IMvxLanguageBinder TextSource { get { return new MvxLanguageBinder("VALLAREN.BL.Core", "BaseViewModel"); } }

        /// <summary>
        /// Must not return null, because IsSignUp calls ToLower on it.
        /// </summary>
        public abstract string PageViewName { get; }

        #region Behavior when Async operations called

        #region Busy state

        bool _isBusy;
        /// <summary>
        /// Raises a change notification on every set, even when the value is unchanged; FreezeUI
        /// and UnfreezeUI are thin wrappers over it.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }
        #endregion

        #region LoginSkipped state

        bool _isLoginSkipped;
        /// <summary>
        /// DoClose sets this after starting the home or notification navigation on the skip paths.
        /// The notification uses the string name rather than an expression.
        /// </summary>
        public bool IsLoginSkipped
        {
            get
            {
                return _isLoginSkipped;
            }
            set
            {
                _isLoginSkipped = value;
                RaisePropertyChanged("IsLoginSkipped");
            }
        }
        #endregion

        #region Disconnected state

        bool _isDisconnected;
        public bool IsDisconnected
        {
            get
            {
                return _isDisconnected;
            }
            set
            {
                _isDisconnected = value;
                RaisePropertyChanged(() => IsDisconnected);
            }
        }
        #endregion

        #region Is signup screen


        /// <summary>
        /// Computed on each read with a case-insensitive substring test, so "SignUpPageView" gives
        /// true and "SignInPageView" gives false. It has no setter, so it raises no change
        /// notification.
        /// </summary>
        public bool IsSignUp
        {
            get
            {
                return PageViewName.ToLower().Contains("signup");
            }
        }

        #endregion

        #region IsRegistered screen

        bool _isRegistered;
        public bool IsRegistered
        {
            get
            {
                return _isRegistered;
            }
            set
            {
                _isRegistered = value;
                RaisePropertyChanged(() => IsRegistered);
            }
        }
        #endregion

        #region IsConfirmed screen

        bool _isConfirmed;
        /// <summary>
        /// DoClose reads this when a sign-in, sign-up or forgot-password screen closes on a non-iOS
        /// platform, to decide whether to redirect home.
        /// </summary>
        public bool IsConfirmed
        {
            get
            {
                return _isConfirmed;
            }
            set
            {
                _isConfirmed = value;
                RaisePropertyChanged(() => IsConfirmed);
            }
        }
        #endregion

        #region IsSocialUser screen

        bool _isSocialUser;
        /// <summary>
        /// Read by DoClose together with IsConfirmed. It is ignored when the closing screen is the
        /// forgot-password screen.
        /// </summary>
        public bool IsSocialUser
        {
            get
            {
                return _isSocialUser;
            }
            set
            {
                _isSocialUser = value;
                RaisePropertyChanged(() => IsSocialUser);
            }
        }
        #endregion

        #region IsLayoutModified
        bool _isLayoutModified;
        public bool IsLayoutModified
        {
            get
            {
                return _isLayoutModified;
            }
            set
            {
                _isLayoutModified = value;
                RaisePropertyChanged(() => IsLayoutModified);
            }
        }
        #endregion
        #region IsErrorReported
        bool _isErrorReported;
        /// <summary>
        /// ReportError sets this to true; nothing in this class sets it back to false.
        /// </summary>
        public bool IsErrorReported
        {
            get
            {
                return _isErrorReported;
            }
            set
            {
                _isErrorReported = value;
                RaisePropertyChanged(() => IsErrorReported);
            }
        }
        #endregion

        /// <summary>
        /// Constant: every screen reports the favourite-advert feature as active.
        /// </summary>
        public bool IsFavouriteAdvertActive
        {
            get
            {
                return true;
            }
        }

        public void FreezeUI()
        {
            IsBusy = true;
        }

        public void UnfreezeUI()
        {
            IsBusy = false;
        }

        #endregion

        #region Advert Screen behaviours

        /// <summary>
        /// The setter raises no change notification. DoShareUrl reads Title from this value and
        /// passes the value to the analytics logger.
        /// </summary>
        public virtual AdvertObjectView Advert
        {
            get
            {
                return _advert;
            }
            set
            {
                _advert = value;
            }
        }

        /// <summary>
        /// The setter stores into this field, but the ShareAdvertUrl getter never reads it.
        /// </summary>
        string _shareAdvertUrl;

        /// <summary>
        /// Each read asks the assembler for a fresh URL, so a value passed to the setter is not
        /// returned. The setter only raises the change notification.
        /// </summary>
        public string ShareAdvertUrl
        {
            get
            {
                return _assembler.GetShareUrl();
            }
            set
            {
                _shareAdvertUrl = value;
                RaisePropertyChanged(() => ShareAdvertUrl);
            }
        }
        #endregion

        #region "CloseCommand"
        MvxAsyncCommand _closeCommand;
        /// <summary>
        /// Virtual so a derived screen can replace the close behaviour; by default it runs DoClose.
        /// </summary>
        public virtual MvxAsyncCommand CloseCommand => _closeCommand ??
                       (_closeCommand = new MvxAsyncCommand(
                           async () =>
                               DoClose()
                       ));

        /// <summary>
        /// Chooses the close action by screen type, testing in this order: onboarding skip, then
        /// sign-in/up or forgot password, then choose password on non-iOS, then a plain Close. The
        /// first matching branch returns, so only one action runs.
        /// </summary>
        public async Task DoClose()
        {
            // Skipping onboarding: the stored job seeker data is removed first, then the skip
            // click is logged. After that the user is sent home on Android, or to notifications
            // elsewhere.
            if (this is OnBoardingViewModel)
            {

                _assembler.RemoveJobSeekerData();

                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.OnBoardingSkipBtnClick.ToString());

                if (Settings.IsAndroid)
                {
                    // ExecuteAsync is started without awaiting, so IsLoginSkipped is set as soon
                    // as the navigation begins.
                    BaseGoToHomeCommand.ExecuteAsync(string.Empty);
                }
                else
                {
                    BaseGoToNotificationCommand.ExecuteAsync(null);
                }
                IsLoginSkipped = true;

                return;
            }
            // Both sign screens and the forgot-password screen log through
            // LocalyticsCloseSignEvent, but that method only records an event for
            // BaseSignViewModel.
            if (this is BaseSignViewModel || this is ForgotPasswordViewModel)
            {
                LocalyticsCloseSignEvent();

                if (Settings.IsSearchViewShowable)
                {
                    // On iOS this branch returns right after closing, so the home or notification
                    // redirect below happens only on other platforms.
                    if (Settings.IsIOS)
                    {
                        Close(this);
                        return;
                    }

                    Close(this);
                    // Example: a sign screen with IsSocialUser true redirects; a forgot-password
                    // screen with IsSocialUser true and IsConfirmed false does not; either screen
                    // with IsConfirmed true redirects.
                    if ((!(this is ForgotPasswordViewModel) && IsSocialUser) || IsConfirmed)
                    {
                        if (Settings.IsAndroid)
                        {
                            BaseGoToHomeCommand.ExecuteAsync(string.Empty);
                        }
                        else
                        {
                            BaseGoToNotificationCommand.ExecuteAsync(null);
                        }
                        IsLoginSkipped = true;
                    }
                    return;
                }

                // When the search view is not showable, the screen is only closed, with no
                // redirect and no change to IsLoginSkipped.
                Close(this);
                return;
            }
            // On non-iOS with the search view showable, choosing a password opens home with the
            // "profile" argument. It does not call Close on this screen.
            if (this is ChoosePasswordViewModel && Settings.IsSearchViewShowable && !Settings.IsIOS)
            {
                await BaseGoToHomeCommand.ExecuteAsync("profile");
                return;
            }
            Close(this);
        }

        /// <summary>
        /// Used where the normal branching in DoClose must be bypassed. On iOS the view model
        /// closes itself; elsewhere the resolved IOnBackAndroid performs a back action.
        /// </summary>
        public void DoForcedClose()
        {
            if (Settings.IsIOS)
            {
                Close(this);
            }
            else
            {
                Mvx.Resolve<IOnBackAndroid>().OnBack();
            }
        }

        /// <summary>
        /// Records the back-click event only for sign screens; a forgot-password close logs nothing
        /// here.
        /// </summary>
        void LocalyticsCloseSignEvent()
        {
            if (this is BaseSignViewModel)
                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignInUpBackBtnClick.ToString());
        }
        #endregion

        JobSeeker _jobseeker;
        public JobSeeker JobSeeker
        {
            get
            {
                return _jobseeker;
            }

            set
            {
                _jobseeker = value;
                RaisePropertyChanged("JobSeeker");
            }
        }

        /// <summary>
        /// Example: a job seeker with UserId "u1" gives "u1"; one with an empty UserId gives its
        /// Email, which may itself be null or empty; no job seeker gives "". DoOpenEmail logs this
        /// value.
        /// </summary>
        public string UserEmailOrIdLogged
        {
            get
            {
                if (_jobseeker == null)
                    return "";
                if (!string.IsNullOrEmpty(_jobseeker.UserId))
                    return _jobseeker.UserId;
                else
                    return _jobseeker.Email;
            }
        }

        private string _termsText;
        public string TermsText
        {
            get { return _termsText; }
            set
            {
                _termsText = value;
                RaisePropertyChanged("TermsText");
            }
        }
        /// <summary>
        /// AutoCompleteLocationCommand changes this instance in place with Clear and Reset, while
        /// the iOS SearchWhereTerm setter replaces it through ListLocations.
        /// </summary>
        private ObservableCollectionFast<AutoCompleteLocationsObjectView> _listLocations;
        public virtual ObservableCollectionFast<AutoCompleteLocationsObjectView> ListLocations
        {
            get
            {
                return _listLocations;
            }
            set
            {
                _listLocations = value;
                RaisePropertyChanged(() => ListLocations);
            }
        }

        /// <summary>
        /// Runs the assembler's asynchronous check on a thread-pool task and blocks the caller
        /// until it finishes. showPopup is passed through unchanged.
        /// </summary>
        public bool IsConnected(bool showPopup = false)
        {
            return Task.Run(
                                async () => await _assembler.IsConnected(showPopup)).
                                    Result;
        }

        #region GoToPrivacyCommand
        IMvxAsyncCommand _baseGoToPrivacyCommand;
        public IMvxAsyncCommand BaseGoToPrivacyCommand => _baseGoToPrivacyCommand ??
                       (_baseGoToPrivacyCommand = new MvxAsyncCommand(
                           async () =>
                                await Utils.NavigationService
                                    .Navigate<PrivacyPolicyViewModel>(null)
                       ));
        #endregion

        #region GoToAdvertListWithoutParametersCommand
        IMvxAsyncCommand _goToAdvertListWithoutParametersCommand;
        /// <summary>
        /// The parameters are built each time the command runs, so Where picks up the current
        /// WhereStatementFromIp. What and SortBy are null, and Distance is the literal token as
        /// written.
        /// </summary>
        public IMvxAsyncCommand GoToAdvertListWithoutParametersCommand => _goToAdvertListWithoutParametersCommand ??
                       (_goToAdvertListWithoutParametersCommand = new MvxAsyncCommand(
                           async () =>
                                Utils.NavigationService
                                    .Navigate<AdvertListViewModel, AdvertListParameters>(new AdvertListParameters
                                    {
                                        What = null,
                                        Where = WhereStatementFromIp,
                                        Distance = "==DISTANCE==",
                                        SortBy = null
                                    })
                       ));
        #endregion

        #region GotoSignupCommand
        IMvxAsyncCommand _baseGoToSignUpCommand;
        /// <summary>
        /// The sign-up screen view is logged on every read of this property, including reads by
        /// bindings, before the cached command is returned. Sign-in and sign-up share
        /// BaseSignViewModel and are told apart by the enum name passed as a string.
        /// </summary>
        public IMvxAsyncCommand BaseGoToSignUpCommand
        {
            get
            {
                LocalyticsLogScreen(LocalyticsEnum.SignUpPageView.ToString());
                return _baseGoToSignUpCommand ??
                 (_baseGoToSignUpCommand = new MvxAsyncCommand(
                     async () =>
                          await Utils.NavigationService
                              .Navigate<BaseSignViewModel, string>(BaseSignViewModel.BaseSignEnumPage.SignUpPageView.ToString())
                 ));
            }
        }
        #endregion

        #region GotoSigninCommand
        IMvxAsyncCommand _baseGoToSignInCommand;
        /// <summary>
        /// Like the sign-up command: the sign-in screen view is logged on every property read, and
        /// the same view model is opened with the sign-in enum name.
        /// </summary>
        public IMvxAsyncCommand BaseGoToSignInCommand
        {
            get
            {
                LocalyticsLogScreen(LocalyticsEnum.SignInPageView.ToString());
                return _baseGoToSignInCommand ??
                (_baseGoToSignInCommand = new MvxAsyncCommand(
                    async () =>
                         await Utils.NavigationService
                             .Navigate<BaseSignViewModel, string>(BaseSignViewModel.BaseSignEnumPage.SignInPageView.ToString())
                ));
            }
        }
        #endregion

        #region GotoOpenEmpailCommand
        IMvxAsyncCommand<string> _baseGoToOpenEmailCommand;
        /// <summary>
        /// The string argument goes straight to OpenEmailViewModel;
        /// LaunchLoginWithConfirmMessageEmailCommand passes "ConfirmEmailTitle". Every read of this
        /// property logs the open-email screen view.
        /// </summary>
        public IMvxAsyncCommand<string> BaseGoToOpenEmailCommand
        {
            get
            {
                LocalyticsLogScreen(LocalyticsEnum.OpenEmailPageView.ToString());
                return _baseGoToOpenEmailCommand ??
                (_baseGoToOpenEmailCommand = new MvxAsyncCommand<string>(
                    async (arg) =>
                         await Utils.NavigationService
                             .Navigate<OpenEmailViewModel, string>(arg)
                ));
            }
        }
        #endregion

        #region GotoTermsAndConditionCommand
        IMvxAsyncCommand _baseGoToTermsAndConditionCommand;
        /// <summary>
        /// Every read of this property logs the screen view named here before the cached command is
        /// returned.
        /// </summary>
        public IMvxAsyncCommand BaseGoToTermsAndConditionCommand
        {
            get
            {
                LocalyticsLogScreen(LocalyticsEnum.PrivacyPageView.ToString());
                return _baseGoToTermsAndConditionCommand ??
                (_baseGoToTermsAndConditionCommand = new MvxAsyncCommand(
                    async () =>
                         await Utils.NavigationService
                             .Navigate<TermsAndConditionViewModel>(null)
                ));
            }
        }
        #endregion

        #region GotoRecentSearchesCommand
        IMvxAsyncCommand _baseGoToRecentSearchesCommand;
        public IMvxAsyncCommand BaseGoToRecentSearchesCommand
        {
            get
            {
                return _baseGoToRecentSearchesCommand ??
                (_baseGoToRecentSearchesCommand = new MvxAsyncCommand(
                    async () =>
                         await Utils.NavigationService
                             .Navigate<RecentSearchesViewModel>(null)
                ));
            }
        }
        #endregion

        #region GotoMainCommand
        IMvxAsyncCommand _baseGoToMainCommand;
        public IMvxAsyncCommand BaseGoToMainCommand
        {
            get
            {
                return _baseGoToMainCommand ??
                (_baseGoToMainCommand = new MvxAsyncCommand(
                    async () =>
                         await Utils.NavigationService
                             .Navigate<MainViewModel>(null)
                ));
            }
        }
        #endregion

        #region GotoHomeCommand
        IMvxAsyncCommand<string> _baseGoToHomeCommand;
        /// <summary>
        /// The string argument is forwarded to HomeViewModel unchanged; DoClose passes an empty
        /// string or "profile".
        /// </summary>
        public IMvxAsyncCommand<string> BaseGoToHomeCommand
        {
            get
            {
                return _baseGoToHomeCommand ??
                (_baseGoToHomeCommand = new MvxAsyncCommand<string>(
                    async (args) =>
                         await Utils.NavigationService
                             .Navigate<HomeViewModel, string>(args)
                ));
            }
        }
        #endregion

        #region GotoNotificationCommand
        IMvxAsyncCommand _baseGoToNotificationCommand;
        public IMvxAsyncCommand BaseGoToNotificationCommand
        {
            get
            {
                return _baseGoToNotificationCommand ??
                (_baseGoToNotificationCommand = new MvxAsyncCommand(
                    async () =>
                         await Utils.NavigationService
                             .Navigate<NotificationViewModel>(null)
                ));
            }
        }
        #endregion

        #region BaseGoToVerifyEmailCommand
        IMvxAsyncCommand<string> _baseGoToVerifyEmailCommand;
        /// <summary>
        /// Reuses ForgotPasswordViewModel with IsFromForgot set to false and the given email.
        /// BaseGoToForgotPasswordCommand opens the same screen with IsFromForgot set to true.
        /// </summary>
        public IMvxAsyncCommand<string> BaseGoToVerifyEmailCommand
        {
            get
            {
                LocalyticsLogScreen(LocalyticsEnum.SignUpVerifyEmailPageView.ToString());
                return _baseGoToVerifyEmailCommand ??
                (_baseGoToVerifyEmailCommand = new MvxAsyncCommand<string>(
                    async (arg) =>
                         await Utils.NavigationService
                        .Navigate<ForgotPasswordViewModel, ForgotPasswordViewModel.ForgotPasswordParameters>
                            (new ForgotPasswordViewModel.ForgotPasswordParameters
                                {
                                    IsFromForgot = false,
                                    Email = arg
                                }
                            )
                ));
            }
        }
        #endregion

        #region BaseGoToForgotPasswordCommand
        IMvxAsyncCommand<string> _baseGoToForgotPasswordCommand;
        /// <summary>
        /// Every read of this property logs two entries, a plain event and a screen view, before
        /// returning the cached command.
        /// </summary>
        public IMvxAsyncCommand<string> BaseGoToForgotPasswordCommand
        {
            get
            {
                LocalyticsLog(LocalyticsEnum.ForgotPwdNewPwdPageView.ToString());
                LocalyticsLogScreen(LocalyticsEnum.ForgotPwdPageView.ToString());
                return _baseGoToForgotPasswordCommand ??
                (_baseGoToForgotPasswordCommand = new MvxAsyncCommand<string>(
                    async (arg) =>
                         await Utils.NavigationService
                        .Navigate<ForgotPasswordViewModel, ForgotPasswordViewModel.ForgotPasswordParameters>
                            (new ForgotPasswordViewModel.ForgotPasswordParameters
                                {
                                    IsFromForgot = true,
                                    Email = arg
                                }
                            )
                ));
            }
        }
        #endregion

        #region BaseGoToChoosePasswordCommand
        IMvxAsyncCommand<string> _baseGoToChoosePasswordCommand;
        /// <summary>
        /// The argument is forwarded to ChoosePasswordViewModel unchanged. Every read of this
        /// property logs the choose-password screen view.
        /// </summary>
        public IMvxAsyncCommand<string> BaseGoToChoosePasswordCommand
        {
            get
            {
                LocalyticsLogScreen(LocalyticsEnum.ChoosePwdPageView.ToString());
                return _baseGoToChoosePasswordCommand ??
                (_baseGoToChoosePasswordCommand = new MvxAsyncCommand<string>(
                    async (arg) =>
                         await Utils.NavigationService
                        .Navigate<ChoosePasswordViewModel, string>(arg)
                ));
            }
        }
        #endregion

        #region BaseGoToConfirmationCommand
        IMvxAsyncCommand _baseGoToConfirmationCommand;
        public IMvxAsyncCommand BaseGoToConfirmationCommand
        {
            get
            {
                return _baseGoToConfirmationCommand ??
                (_baseGoToConfirmationCommand = new MvxAsyncCommand(
                    async () =>
                         await Utils.NavigationService
                        .Navigate<ConfirmationViewModel>(null)
                ));
            }
        }
        #endregion

        #region BaseGoToAdvertListExternalCommand
        IMvxAsyncCommand<AdvertListParameters> _baseGoToAdvertListExternalCommand;
        /// <summary>
        /// The only difference from BaseGoToAdvertListCommand is the presentation bundle, which
        /// carries NavigationMode set to ClearStack for the presenter.
        /// </summary>
        public IMvxAsyncCommand<AdvertListParameters> BaseGoToAdvertListExternalCommand
        {
            get
            {
                return _baseGoToAdvertListExternalCommand ??
                        (_baseGoToAdvertListExternalCommand = new MvxAsyncCommand<AdvertListParameters>(
                            async (arg) =>
                                await Utils.NavigationService
                                    .Navigate<AdvertListViewModel, AdvertListParameters>(arg, new MvxBundle(new Dictionary<string, string>()
                                    {
                                        { "NavigationMode", "ClearStack" }
                                    }))
                        ));
            }
        }
        #endregion

        #region BaseGoToAdvertList
        IMvxAsyncCommand<AdvertListParameters> _baseGoToAdvertListCommand;
        public IMvxAsyncCommand<AdvertListParameters> BaseGoToAdvertListCommand
        {
            get
            {
                return _baseGoToAdvertListCommand ??
                        (_baseGoToAdvertListCommand = new MvxAsyncCommand<AdvertListParameters>(
                            async (arg) =>
                                await Utils.NavigationService
                                    .Navigate<AdvertListViewModel, AdvertListParameters>(arg)
                        ));
            }
        }
        #endregion

        #region ExternalCallRoutingCommand
        IMvxAsyncCommand<string> _externalCallRoutingCommand;
        /// <summary>
        /// The URL is handed to the assembler, which decides where to route it.
        /// </summary>
        public IMvxAsyncCommand<string> ExternalCallRoutingCommand
        {
            get
            {
                return _externalCallRoutingCommand ??
                       (_externalCallRoutingCommand = new MvxAsyncCommand<string>(
                           async (url) =>
                                await _assembler.ExternalCallRouting(url)
                          ));
            }
        }

        #endregion

        #region AutoCompleteLocationCommand
        IMvxAsyncCommand<string> _autoCompleteLocationCommand;
        /// <summary>
        /// A null or empty prefix clears the suggestions. Any other prefix is looked up for
        /// Settings.CurrentCountry, and the returned list replaces the contents of ListLocations.
        /// Both updates are posted to the main thread because the command may resume on a
        /// background thread after the await.
        /// </summary>
        public IMvxAsyncCommand<string> AutoCompleteLocationCommand
        {
            get
            {
                return _autoCompleteLocationCommand ??
                       (_autoCompleteLocationCommand = new MvxAsyncCommand<string>(
                           async (prefix) =>
                           {
                               if (String.IsNullOrEmpty(prefix))
                               {
                                   MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                                   {
                                       ListLocations.Clear();
                                   });

                               }
                               else
                               {
                                   ObservableCollectionFast<AutoCompleteLocationsObjectView> tempList = await _assembler.AutoCompleteLocations(Settings.CurrentCountry, prefix);
                                   MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                                   {

                                       ListLocations.Reset(tempList);
                                   });
                               }

                           }
                       ));
            }
        }

        #endregion

        #region FilterSearchWhatCommand
        IMvxAsyncCommand<string> _filterSearchWhatCommand;
        /// <summary>
        /// FilterSearchWhat runs synchronously inside the command, and its list update is posted to
        /// the main thread.
        /// </summary>
        public IMvxAsyncCommand<string> FilterSearchWhatCommand
        {
            get
            {
                return _filterSearchWhatCommand ??
                       (_filterSearchWhatCommand = new MvxAsyncCommand<string>(
                           async (prefix) =>
                           {
                               FilterSearchWhat(prefix);
                           }
                       ));
            }
        }

        /// <summary>
        /// Builds What suggestions from ListRecentSearches: empty terms are dropped, duplicates are
        /// merged with a case-sensitive GroupBy, the result is ordered, and only terms starting
        /// with the prefix (case-insensitive) are kept. Example: "Nurse", "Nurse", "nurse aide", ""
        /// with prefix "nu" gives "Nurse" and "nurse aide". The iOS SearchWhatTerm setter repeats
        /// the same pipeline.
        /// </summary>
        private void FilterSearchWhat(string prefix)
        {
            MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
            {
                ListSearchTerms.Reset(
                    new ObservableCollectionFast<JobSeekerSearchesObjectView>(
                        (ListRecentSearches
                        .Where(x => !String.IsNullOrEmpty(x.SearchWhat))
                        .GroupBy(x => x.SearchWhat)
                        .Select(x => new JobSeekerSearchesObjectView { SearchWhat = x.Key })
                        .OrderBy(x => x.SearchWhat)
                        .ToList())
                        .Where(x => x.SearchWhat.ToLower().StartsWith(prefix.ToLower()))
                        .ToList()));

            });
        }



        #endregion

        #region ChangeCountryCommand
        MvxAsyncCommand<CountryObjectView> _changeCountryCommand;
        /// <summary>
        /// Choosing the country that is already current does nothing. Otherwise the code and name
        /// are saved to Settings, and an event is logged whose name depends on whether this is a
        /// sign screen.
        /// </summary>
        public IMvxAsyncCommand<CountryObjectView> ChangeCountryCommand => _changeCountryCommand ??
                    (_changeCountryCommand = new MvxAsyncCommand<CountryObjectView>(
                        async (arg) =>
                        {
                            if (arg.Code != Settings.CurrentCountry)
                            {
                                Settings.CurrentCountry = arg.Code;
                                Settings.CurrentCountryName = arg.Name;

                                LocalyticsLog(this is BaseSignViewModel ? LocalyticsEnum.SignInUpChangeCountryBtnClick.ToString() : LocalyticsEnum.HomePageChangeCountryBtnClick.ToString());
                            }
                        }
                    ));

        #endregion

        #region BaseShowAdvertViewCommand
        IMvxAsyncCommand<AdvertObjectView> _baseShowAdvertViewCommand;
        /// <summary>
        /// Steps run in this order: tracking is recorded, the advert is stored, IsNextJobEnabled is
        /// worked out, the next-job list is fetched only when that flag is enabled, and then the
        /// advert screen opens on iOS or when IsChromeAvailable is true. The tuple passes the
        /// advert, the flag and ListAdvertNext; when the flag is false, that list holds whatever an
        /// earlier call left there.
        /// </summary>
        public IMvxAsyncCommand<AdvertObjectView> BaseShowAdvertViewCommand
        {
            get
            {
                return _baseShowAdvertViewCommand ??
                 (_baseShowAdvertViewCommand = new MvxAsyncCommand<AdvertObjectView>(
                     async (item) =>
                     {
                         TrackingAdvert(item);
                         _advert = item;

                         bool isNextEnabled = false;
                         if (!string.IsNullOrEmpty(nextEnabledRaw))
                         {
                             // Example: "2" gives true, and "0" or "-1" gives false.
                             isNextEnabled = int.Parse(nextEnabledRaw) > 0;
                         }
                         IsNextJobEnabled = isNextEnabled;

                         if (IsNextJobEnabled)
                         {
                             SetListAdvertNext(item);
                         }

                         if (Settings.IsIOS || IsChromeAvailable)
                         {
                             await Utils.NavigationService
                             .Navigate<OpenAdvertViewModel, Tuple<AdvertObjectView, bool, List<AdvertObjectView>>>(new Tuple<AdvertObjectView, bool, List<AdvertObjectView>>(item, IsNextJobEnabled, ListAdvertNext));
                         }
                     }
                 ));
            }
        }

        #endregion

        #region BaseGoToNextAdvertViewCommand
        IMvxAsyncCommand<AdvertObjectView> _baseGoToNextAdvertViewCommand;
        /// <summary>
        /// Tracking here uses the next-job event names (isNext true). The stored advert and the
        /// next list are updated, but no navigation takes place.
        /// </summary>
        public IMvxAsyncCommand<AdvertObjectView> BaseGoToNextAdvertViewCommand
        {
            get
            {
                return _baseGoToNextAdvertViewCommand ??
                 (_baseGoToNextAdvertViewCommand = new MvxAsyncCommand<AdvertObjectView>(
                     async (item) =>
                     {

                         TrackingAdvert(item, true);
                         _advert = item;
                         SetListAdvertNext(item);
                     }
                 ));
            }
        }

        /// <summary>
        /// The assembler supplies the adverts that follow the given item. The next-job view event
        /// is logged only for a non-null, non-empty result; a null result is stored as-is.
        /// </summary>
        public void SetListAdvertNext(AdvertObjectView item)
        {
            _listAdvertNext = _assembler.GetNextAdvert(item);
            if (_listAdvertNext != null)
            {
                if (_listAdvertNext.Count() > 0)
                {
                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.AdvertNextJobView.ToString());
                }
            }
        }

        /// <summary>
        /// Written only by SetListAdvertNext in this class. ListAdvertNext exposes it read-only and
        /// raises no change notification.
        /// </summary>
        public List<AdvertObjectView> _listAdvertNext;
        public virtual List<AdvertObjectView> ListAdvertNext
        {
            get
            {
                return _listAdvertNext;
            }
        }

        /// <summary>
        /// A plain auto-property with no change notification; BaseShowAdvertViewCommand sets it
        /// each time an advert is shown.
        /// </summary>
        public bool IsNextJobEnabled { get; set; }


        #endregion

        #region  LaunchLoginWithConfirmMessageEmailCommand
        IMvxAsyncCommand<string> _launchLoginWithConfirmMessageEmailCommand;
        /// <summary>
        /// Asks the assembler to resend the confirmation for the email, then opens the open-email
        /// screen with the "ConfirmEmailTitle" key. Reading BaseGoToOpenEmailCommand here also logs
        /// that screen view.
        /// </summary>
        public IMvxAsyncCommand<string> LaunchLoginWithConfirmMessageEmailCommand
        {
            get
            {
                return _launchLoginWithConfirmMessageEmailCommand ??
                       (_launchLoginWithConfirmMessageEmailCommand = new MvxAsyncCommand<string>(
                           async (email) =>
                           {
                               _assembler.ResendConfirmationJobSeeker(email);

                               BaseGoToOpenEmailCommand.ExecuteAsync("ConfirmEmailTitle");
                           }
                       ));
            }
        }

        #endregion

        #region OpenEmailCommand
        IMvxAsyncCommand _openEmailCommand;
        /// <summary>
        /// Virtual so a derived screen can replace the default, which calls DoOpenEmail with
        /// isFromSerp left false.
        /// </summary>
        public virtual IMvxAsyncCommand OpenEmailCommand => _openEmailCommand ??
                       (_openEmailCommand = new MvxAsyncCommand(
                           async () =>
                               DoOpenEmail()
                       ));

        #endregion

        #region ShareUrlCommand
        IMvxAsyncCommand _shareUrl;
        public IMvxAsyncCommand ShareUrl => _shareUrl ??
                       (_shareUrl = new MvxAsyncCommand(
                           async () =>
                               DoShareUrl()
                       ));

        /// <summary>
        /// If the assembler returns no URL, nothing is logged or shared. Otherwise the share event
        /// is logged with Advert's properties, and the share service receives the URL, Advert.Title
        /// and the localized "EmailSubject" text, so Advert must be set whenever a URL exists.
        /// </summary>
        void DoShareUrl()
        {
            string Url = _assembler.GetShareUrl();

            if (!string.IsNullOrEmpty(Url))
            {
                LocalyticsLogWithObjectParameter(LocalyticsEnum.AdvertDetailPageAdvertShareBtnClick.ToString(), Advert);

                Mvx.GetSingleton<IShareService>().ShareUrl(
               new Uri(Url), Advert.Title, TextSource.GetText("EmailSubject"), this, true);
            }
        }
        #endregion

        /// <summary>
        /// The logged event carries the user's id or email from UserEmailOrIdLogged. isFromSerp
        /// only selects the event name; the email app is opened the same way in both cases.
        /// </summary>
        protected void DoOpenEmail(bool isFromSerp = false)
        {
            var logData = new Dictionary<string, string>();
            logData.Add("Email", UserEmailOrIdLogged);

            Utils.LocalyticsApi.LogEvent(isFromSerp ? LocalyticsEnum.OpenEmailFromSerpClick.ToString() : LocalyticsEnum.OpenEmailClick.ToString(), logData);

            Mvx.GetSingleton<IEmailService>().Open();
        }

        /// <summary>
        /// Exactly one branch runs, with precedence sponsored, then promoted, then courses, then
        /// organic, after the advert page view is logged with the item's properties. isNext only
        /// changes the analytics event name, while the IFirebaseService event is the same either
        /// way. Country revenue goes only with sponsored and promoted clicks, which are also the
        /// only ones sent to IAppsFlyerService.
        /// </summary>
        public void TrackingAdvert(AdvertObjectView item, bool isNext = false)
        {
            LocalyticsLogWithObjectParameter(LocalyticsEnum.AdvertPageView.ToString(), item);

            if (item.IsSponsored)
            {
                Utils.LocalyticsApi.LogEvent(isNext ? LocalyticsEnum.AdvertNextJobBtnClickSponsored.ToString() : 
                                                LocalyticsEnum.ResultsPageSponsoredClick.ToString(), 
                                                Utils.LocalyticsAttributeDictionary(item), _assembler.GetCountryRevenue());
                   
                Mvx.GetSingleton<IFirebaseService>().TrackEvent(LocalyticsEnum.ResultsPageSponsoredClick.ToString());
                Mvx.GetSingleton<IAppsFlyerService>().TrackEvent(AppsFlyerEnum.EventClicksSponsored.ToString());
            }
            else if (item.IsPromoted)
            {
                Utils.LocalyticsApi.LogEvent(isNext ? LocalyticsEnum.AdvertNextJobBtnClickPromoted.ToString() : 
                                                LocalyticsEnum.ResultsPagePromotedClick.ToString(), 
                                                Utils.LocalyticsAttributeDictionary(item), _assembler.GetCountryRevenue());

                Mvx.GetSingleton<IFirebaseService>().TrackEvent(LocalyticsEnum.ResultsPagePromotedClick.ToString());
                Mvx.GetSingleton<IAppsFlyerService>().TrackEvent(AppsFlyerEnum.EventClicksPromoted.ToString());
            }
            else if (item.IsCourses)
            {
                // Course clicks carry no attributes and use the same event whether or not isNext
                // is set.
                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.CoursesClicks.ToString());
                Mvx.GetSingleton<IFirebaseService>().TrackEvent(LocalyticsEnum.CoursesClicks.ToString());
            }
            else
            {
                // Only organic adverts are passed to the assembler's DWHOrganicTrace before the
                // click is logged.
                _assembler.DWHOrganicTrace(item);
                Utils.LocalyticsApi.LogEvent(isNext ? LocalyticsEnum.AdvertNextJobBtnClickOrganic.ToString() : 
                                                LocalyticsEnum.ResultsPageOrganicClick.ToString(), 
                                                Utils.LocalyticsAttributeDictionary(item));
                                                

                Mvx.GetSingleton<IFirebaseService>().TrackEvent(LocalyticsEnum.ResultsPageOrganicClick.ToString());
            }
        }



        /// <summary>
        /// Sets the flag property to true, awaits the task, and returns true. Any exception is
        /// swallowed and gives false. The finally block resets the flag in both cases. The task has
        /// already started when it is passed in, so the flag goes up after the work begins.
        /// Example: SafeOperation(LoadAsync(), () =&gt; IsBusy) sets IsBusy true and then false,
        /// and each set raises its notification.
        /// </summary>
        protected async Task<bool> SafeOperation(Task operation, Expression<Func<bool>> operationFlag = null)
        {
            Action<bool> setOperationFlag = (isInProgress) =>
            {
                if (operationFlag == null)
                {
                    return;
                }

                // Only a direct member access such as () => IsBusy passes this check. Any other
                // expression shape leaves the flag untouched without any error.
                MemberExpression body = operationFlag.Body as MemberExpression;
                if (body == null)
                {
                    return;
                }

                // A field access also passes the check above, but it is rejected here because its
                // member is not a property. The value is always written on this instance, whatever
                // object the expression names.
                var propertyInfo = body.Member as PropertyInfo;
                if (propertyInfo == null)
                {
                    return;
                }

                propertyInfo.SetValue(this, isInProgress, null);
            };

            try
            {
                setOperationFlag(true);
                await operation;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                setOperationFlag(false);
            }
        }

        /// <summary>
        /// The key is published as an Info-level ErrorMessage for whichever subscriber shows it,
        /// and then IsErrorReported is set.
        /// </summary>
        public void ReportError(string keyMessage)
        {
            Utils.Messenger.Publish(new ErrorMessage(this, null, keyMessage, ErrorMessage.AlertType.Info));
            IsErrorReported = true;
        }

        /// <summary>
        /// Logs the event only. LocalyticsLogScreen also sends the name to the assembler's
        /// page-view tracking.
        /// </summary>
        public void LocalyticsLog(string eventLog)
        {
            Utils.LocalyticsApi.LogEvent(eventLog);
        }

        public void LocalyticsLogScreen(string pageViewName)
        {
            Utils.LocalyticsApi.LogEvent(pageViewName);
            _assembler.TrackPageView(pageViewName);
        }
        /// <summary>
        /// Maps a tab index to a screen-view event: 0 search, 1 my searches, 2 my jobs, 3 profile.
        /// Example: 2 logs MyJobPageView. Any other number logs nothing.
        /// </summary>
        public void TrackViewPage(int number)
        {
            if (number == 0)
            {
                LocalyticsLogScreen(LocalyticsEnum.SearchPageView.ToString());
            }
            else if (number == 1)
            {
                LocalyticsLogScreen(LocalyticsEnum.MySearchPageView.ToString());
            }
            else if (number == 2)
            {
                LocalyticsLogScreen(LocalyticsEnum.MyJobPageView.ToString());
            }
            else if (number == 3)
            {
                LocalyticsLogScreen(LocalyticsEnum.ProfilePageView.ToString());
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Builds event attributes by reflection over all runtime properties of the parameter,
        /// public or not, and then logs the event. A type with 9 or more properties contributes
        /// only [Loggable] properties with non-null values, up to 10. A type with fewer properties
        /// contributes every property. The event is logged even if collection stops early, with
        /// whatever entries were gathered.
        /// </summary>
        public void LocalyticsLogWithObjectParameter(string eventName, Object parameter)
        {
            Dictionary<string, string> logData = new Dictionary<string, string>();
            List<PropertyInfo> _PropertyInfos = new List<PropertyInfo>(
                                                            parameter.GetType().GetRuntimeProperties());

            try
            {
                foreach (var propertyInfo in _PropertyInfos)
                {
                    // This tests the type's property count, not the number of entries collected.
                    // Example: 12 properties with 3 marked Loggable gives 3 entries, while 5
                    // unmarked properties give all 5.
                    if (_PropertyInfos.Count >= 9)
                    {
                        // Collection stops once 10 entries have been gathered.
                        if (logData.Count == 10)
                        {
                            break;
                        }
                        else
                        {
                            var loggable = (propertyInfo.GetCustomAttributes(typeof(Loggable), true).FirstOrDefault());
                            if (loggable != null)
                            {
                                //insert log
                                var value = propertyInfo.GetValue(parameter, null);
                                if (value != null)
                                {
                                    try
                                    {
                                        // A repeated property name, such as one hidden with new,
                                        // makes Add throw. The general catch below handles it,
                                        // logs an error event with the name, and the loop goes on.
                                        logData.Add(propertyInfo.Name, value.ToString());
                                    }
                                    catch (ArgumentOutOfRangeException) 
                                    {
                                        // The entry is skipped, and the default culture for
                                        // threads created after this point becomes invariant;
                                        // threads that already exist keep their culture.
                                        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
                                    }
                                    catch (Exception ex)
                                    {
                                        Dictionary<string, string> logDataPropertyInfos = new Dictionary<string, string>();
                                        logDataPropertyInfos.Add("Name", propertyInfo.Name);
                                        logDataPropertyInfos.Add("Exception", ex.Message);
                                        Utils.LocalyticsApi.LogEvent("ErrorLocalyticsTracking", logDataPropertyInfos);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // In this branch a null value or a failing getter throws, which ends the
                        // whole loop in the outer catch and keeps only the entries added before
                        // it.
                        logData.Add(propertyInfo.Name,
                        propertyInfo.GetValue(parameter, null).ToString());
                    }
                }
            }
            catch (MemberAccessException ex)
            {
                Mvx.TaggedError(this.GetType().Name, "in BaseViewModel.LocalyticsLogWithObjectParameter, ex: " + ex.Message);
            }
            catch (Exception ex)
            {
                Dictionary<string, string> logDataFailsPropertyInfos = new Dictionary<string, string>();
                logDataFailsPropertyInfos.Add("Name", eventName);
                logDataFailsPropertyInfos.Add("Exception", ex.Message);
                Utils.LocalyticsApi.LogEvent("ErrorLocalyticsTracking", logDataFailsPropertyInfos);
            }
            // Trims the attributes to the first 10 entries before the event is logged.
            logData = logData.Take(10).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            Utils.LocalyticsApi.LogEvent(eventName, logData);
        }

        /// <summary>
        /// The caller builds the dictionary; it is sent unchanged as the advert-list view event.
        /// </summary>
        public void LocalyticsCountAdvertsView(Dictionary<string, string> items)
        {
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.ListAdvertsView.ToString(), items);
        }

        public void LocalyticsInAppDisplayed()
        {
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.LocalyticsInAppDisplayed.ToString());
        }

        /// <summary>
        /// All three values go under fixed keys, so each call logs exactly these three attributes.
        /// </summary>
        public void LocalyticsErrorOpenAdvert(string Url, string UrlRequestError, string Error)
        {
            Dictionary<string, string> logData = new Dictionary<string, string>();
            logData.Add("Url", Url);
            logData.Add("UrlRequestError", UrlRequestError);
            logData.Add("Error", Error);
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.ErrorOpenAdvert.ToString(), logData);
        }

        string _searchWhatTerm;
        /// <summary>
        /// On iOS, each change rebuilds ListSearchTerms right away on the setter's thread, using
        /// the same filter as FilterSearchWhat, and assigns a new collection through the property.
        /// Other platforms leave the suggestions to FilterSearchWhatCommand.
        /// </summary>
        public virtual string SearchWhatTerm
        {
            get
            {
                return _searchWhatTerm;
            }
            set
            {
                _searchWhatTerm = value;
                if (Settings.IsIOS)
                {
                    ListSearchTerms =
                    new ObservableCollectionFast<JobSeekerSearchesObjectView>(
                        (ListRecentSearches
                    .Where(x => !String.IsNullOrEmpty(x.SearchWhat))
                    .GroupBy(x => x.SearchWhat)
                    .Select(x => new JobSeekerSearchesObjectView { SearchWhat = x.Key })
                    .OrderBy(x => x.SearchWhat)
                    .ToList())
                    .Where(x => x.SearchWhat.ToLower().StartsWith(_searchWhatTerm.ToLower()))
                    .ToList());
                }
                RaisePropertyChanged(() => SearchWhatTerm);
            }
        }

        private string _searchWhereTerm;
        public virtual string SearchWhereTerm
        {
            get
            {
                return _searchWhereTerm;
            }
            set
            {
                _searchWhereTerm = value;
                // On iOS, each change to the location term starts the country-scoped lookup in the
                // background, and when it returns for the still-current term it replaces the whole
                // list on the main thread. A null or empty term is passed straight to the assembler.
                if (Settings.IsIOS)
                {
                    // The term is copied so the continuation can compare it with the field's value
                    // at the time the result arrives.
                    var term = _searchWhereTerm;
                    Task.Run(async () => await _assembler.AutoCompleteLocations(Settings.CurrentCountry, term))
                        .ContinueWith(t =>
                        {
                            // The term is checked here on the continuation's thread and again on
                            // the main thread, because the field can change between the two.
                            // Example: "Lon" is typed and then "Lond"; a late "Lon" result is
                            // dropped at either check. Faulted or cancelled lookups are ignored
                            // without any message.
                            if (t.Status == TaskStatus.RanToCompletion && term == _searchWhereTerm)
                            {
                                MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                                {
                                    if (term == _searchWhereTerm)
                                    {
                                        ListLocations = new ObservableCollectionFast<AutoCompleteLocationsObjectView>(t.Result);
                                    }
                                });
                            }
                        });
                }
                RaisePropertyChanged(() => SearchWhereTerm);
            }
        }

        /// <summary>
        /// Filled in place by FilterSearchWhat, or replaced by the iOS SearchWhatTerm setter, so
        /// bindings may see either kind of change.
        /// </summary>
        private ObservableCollectionFast<JobSeekerSearchesObjectView> _listSearchTerms;
        public virtual ObservableCollectionFast<JobSeekerSearchesObjectView> ListSearchTerms
        {
            get
            {
                return _listSearchTerms;
            }
            set
            {
                _listSearchTerms = value;
                RaisePropertyChanged(() => ListSearchTerms);
            }
        }

        /// <summary>
        /// The source for What suggestions. In this class it only starts as the empty list from the
        /// constructor, and derived screens assign or fill it.
        /// </summary>
        private ObservableCollectionFast<JobSeekerSearchesObjectView> _listRecentSearches;
        public virtual ObservableCollectionFast<JobSeekerSearchesObjectView> ListRecentSearches
        {
            get
            {
                return _listRecentSearches;
            }
            set
            {
                _listRecentSearches = value;
                RaisePropertyChanged(() => ListRecentSearches);
            }
        }

        ObservableCollection<CountryObjectView> _countryList;
        /// <summary>
        /// Loaded from ICountryService on the first read and cached for the life of this view
        /// model, so later reads return the same collection.
        /// </summary>
        public ObservableCollection<CountryObjectView> CountryList
        {
            get
            {
                if (_countryList == null)
                {
                    _countryList = Mvx.Resolve<ICountryService>()
                                    .GetCountries();
                }
                return _countryList;
            }
        }

        /// <summary>
        /// A plain accessor with no change notification; its value is read when
        /// GoToAdvertListWithoutParametersCommand runs.
        /// </summary>
        public string WhereStatementFromIp
        {
            get
            {
                return whereStatementFromIp;
            }

            set
            {
                whereStatementFromIp = value;
            }
        }
    }
}
