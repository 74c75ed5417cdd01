/*
 * View model for the forgot-password screen. Initialize copies IsFromForgot and Email from the
 * parameters, then awaits the assembler's Assembly, which receives this instance as its ViewModel
 * in the constructor. The cached command passes its email argument straight to the assembler's
 * check-and-send call. The page name reported depends on IsConfirmed.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using VALLAREN.BL.Core.Helpers.Interfaces;

namespace VALLAREN.BL.Core {
    public class ForgotPasswordViewModel : BaseViewModel<ForgotPasswordViewModel.ForgotPasswordParameters> {
        #region Properties and Attributes

        readonly IForgotPasswordViewModelAssembler _assembler;

        public bool IsFromForgotButton { get; set; }
        string _email;
        public virtual string Email {
            get => _email;
            set {
                _email = value;
                RaisePropertyChanged(() => Email);
            }
        }

        /// <summary>
        /// Carries the navigation input; Initialize copies both values into this view model.
        /// </summary>
        public class ForgotPasswordParameters {
            public bool IsFromForgot { get; set; }
            public string Email { get; set; }

            }
        #region Commands


        MvxAsyncCommand<string> _checkAndSendPasswordWithEmailForgottenCommand;
        /// <summary>
        /// Created once and cached. The email comes from the command argument, which may differ
        /// from the Email property.
        /// </summary>
        public MvxAsyncCommand<string> CheckAndSendPasswordWithEmailForgotten => _checkAndSendPasswordWithEmailForgottenCommand ?? (_checkAndSendPasswordWithEmailForgottenCommand = new MvxAsyncCommand<string>(async (email) => {
            await _assembler.CheckAndSendPasswordWithEmailForgotten(email);
        }));
        #endregion






        #endregion

        #region Constructors and Base Overrides

        public ForgotPasswordViewModel (IForgotPasswordViewModelAssembler assembler, IBaseViewModelAssembler assemblerBase)
            : base (assemblerBase)
        {
            _assembler = assembler;
            _assembler.ViewModel = this;

        }


        /// <summary>
        /// The parameter must be non-null. Both values are set before Assembly runs, so the
        /// assembler sees them.
        /// </summary>
        public override async Task Initialize (ForgotPasswordParameters parameter)
        {
                IsFromForgotButton = parameter.IsFromForgot;
                Email = parameter.Email;
                await _assembler.Assembly ();
        }


        /// <summary>
        /// Reports "ForgotPasswordPageView" when IsConfirmed is true and "ChangePasswordPageView"
        /// otherwise.
        /// </summary>
        public override string PageViewName => IsConfirmed ? "ForgotPasswordPageView" : "ChangePasswordPageView";

        #endregion
    }
}
