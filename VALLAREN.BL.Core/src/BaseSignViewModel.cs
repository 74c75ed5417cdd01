/*
 * Drives the sign-in and sign-up screen by handing all account work to an injected sign assembler.
 * The constructor gives the assembler a back-reference to this view model. Initialize then runs
 * the assembler's Assembly step and records which page name was requested, and Appeared turns that
 * name into the Page index the view binds to. Email, Password, Page and IsLoginSucessfull raise
 * change notifications so the bound view stays in sync, while the five commands forward their
 * parameter objects to matching assembler methods. The generic subclass adds a typed Initialize
 * for navigation with a class parameter.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using MvvmCross.Localization;

namespace VALLAREN.BL.Core
{
    public class BaseSignViewModel : BaseViewModel<string>
    {
        #region variables

        /// <summary>
        /// Page indices the view selects through Page; the numeric values are what Page stores.
        /// </summary>
        public enum BaseSignEnumPage
        {
            SignInPageView = 0,
            SignUpPageView = 1,
        }
        private IBaseSignViewModelAssembler _assembler;
        /// <summary>
        /// Set by Initialize and null until then; Appeared leaves Page untouched while it is null.
        /// </summary>
        private string _pageViewName;

        private int _page;
        private bool _isLoginSucessfull;
        private string _email;
        private string _password;
        private IMvxAsyncCommand<SignUpObjectView> _doSignUpCommandWithFacebook;
        private IMvxAsyncCommand<SignUpObjectView> _doSignUpCommandWithGoogle;
        private IMvxAsyncCommand<SignUpObjectView> _doSignUpCommandWithLinkedin;
        private MvxAsyncCommand<CredentialObjectView> _doSignInCommand;
        private MvxAsyncCommand<CredentialObjectView> _doSignUpCommand;
        #endregion

        #region properties
        public int Page
        {
            get
            {
                return _page;
            }
            set
            {
                _page = value;
                RaisePropertyChanged(() => Page);
            }
        }
        public override string PageViewName
        {
            get
            {
                return _pageViewName;
            }
        }
        #endregion
        public BaseSignViewModel(IBaseSignViewModelAssembler assembler, IBaseViewModelAssembler assemblerBase) : base(assemblerBase)
        {
            Mvx.Trace("Constructor: {0}", "BaseSignViewModel");
            _assembler = assembler;

            // The back-reference must be set before Initialize calls Assembly, so the assembler
            // can write sign state onto this instance.
            _assembler.ViewModel = this;
        }

        #region methods
        public override async Task Initialize(string pageViewName)
        {
            // Assembly runs on every Initialize call, before the page name is stored.
            _assembler.Assembly();

            Mvx.Trace("PageViewName: " + pageViewName);
           
            // Only an explicitly requested page logs the screen view; a null request falls back to
            // the "serpsign" name without logging.
            if (pageViewName != null) {
                SetPageViewName(pageViewName);

                LocalyticsLogScreen(LocalyticsEnum.SignInUpPageView.ToString());
            }
            else
                SetPageViewName("serpsign");
        }
        public override void Appeared()
        {
            base.Appeared();

            // Guards against Appeared running before Initialize has stored a page name.
            if (_pageViewName != null)
                Page = _pageViewName.Equals("SignUpPageView") ? (int)BaseSignEnumPage.SignInPageView : (int)BaseSignEnumPage.SignUpPageView;
        }

        public void SetPageViewName(string pageViewName)
        {
            _pageViewName = pageViewName.ToString();
        }
        #endregion
        #region public properties
        public bool IsLoginSucessfull
        {
            get { return _isLoginSucessfull; }
            set
            {
                _isLoginSucessfull = value;
                RaisePropertyChanged(nameof(IsLoginSucessfull));
            }
        }
        public string Email
        {
            get { return _email; }
            set
            {
                _email = value;
                RaisePropertyChanged(nameof(Email));
            }
        }
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                RaisePropertyChanged(nameof(Password));

            }
        }
        #endregion
        #region commands

        public IMvxAsyncCommand<SignUpObjectView> DoSignUpCommandWithFacebook
        {
            get
            {
                // Each command is built once on first read and cached, so every binding shares one
                // instance; the three social sign-up commands pass the SignUpObjectView straight
                // to the matching assembler method.
                return _doSignUpCommandWithFacebook ??
                       (_doSignUpCommandWithFacebook =
                           new MvxAsyncCommand<SignUpObjectView>(async e =>
                           {
                               _assembler.SignUpWithFacebook(e);
                           }));
            }
        }
        public IMvxAsyncCommand<SignUpObjectView> DoSignUpCommandWithGoogle
        {
            get
            {
                return _doSignUpCommandWithGoogle ??
                       (_doSignUpCommandWithGoogle =
                           new MvxAsyncCommand<SignUpObjectView>(async e =>
                           {
                               _assembler.SignUpWithGoogle(e);
                           }));
            }
        }
        public IMvxAsyncCommand<SignUpObjectView> DoSignUpCommandWithLinkedin
        {
            get
            {
                return _doSignUpCommandWithLinkedin ??
                       (_doSignUpCommandWithLinkedin =
                           new MvxAsyncCommand<SignUpObjectView>(async e =>
                           {
                               _assembler.SignUpWithLinkedin(e);
                           }));
            }
        }


        public IMvxAsyncCommand<CredentialObjectView> DoSignInCommand
        {
            get
            {
                // Sign-in awaits the assembler, so the command stays executing until the
                // credential check finishes.
                return _doSignInCommand ??
                      (_doSignInCommand = new MvxAsyncCommand<CredentialObjectView>(async credential =>
                      {
                          await _assembler.SignIn(credential);

                      }));
            }
        }
        public IMvxAsyncCommand<CredentialObjectView> DoSignUpCommand
        {
            get
            {
                return _doSignUpCommand ??
                      (_doSignUpCommand = new MvxAsyncCommand<CredentialObjectView>(async credential =>
                      {
                          await _assembler.SignUpWithCredentials(credential);
                          return;
                      }));
            }

        }
        #endregion

    }
 
    /// <summary>
    /// Generic variant for screens navigated to with a typed class parameter; subclasses must
    /// implement the typed Initialize alongside the string one inherited from the base.
    /// </summary>
    public abstract class BaseSignViewModel<T> : BaseSignViewModel,IMvxViewModel<T> where T: class
    {
        public abstract Task Initialize(T parameter);

        public BaseSignViewModel(IBaseSignViewModelAssembler assembler, IBaseViewModelAssembler assemblerBase) : base(assembler, assemblerBase)
        {
        }
    }
}
