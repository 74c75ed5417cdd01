/*
 * Sign-up counterpart of the sign-in view model, naming its page view and tracing construction
 * while BaseSignViewModel supplies the behaviour.
 */
using System.Diagnostics;
using Akavache;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
namespace VALLAREN.BL.Core
{
    public class SignUpViewModel : BaseSignViewModel
    {
        public override string PageViewName
        {
            get { return "SignUpPageView"; }
        }
        public SignUpViewModel(IBaseSignViewModelAssembler assemblerBaseSign, IBaseViewModelAssembler assemblerBase) 
			: base(assemblerBaseSign, assemblerBase)
        {
            Mvx.Trace("Constructor: SignUpViewModel");
        }
    }
}
