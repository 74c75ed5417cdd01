/*
 * View model for the sign-in page; it only names its page view and traces construction, leaving
 * the sign-in behaviour to BaseSignViewModel.
 */
using System.Diagnostics;
using Akavache;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Email;
namespace VALLAREN.BL.Core
{
    public class SignInViewModel : BaseSignViewModel
    {
        public override string PageViewName
        {
            get { return "SignInPageView"; }
        }
        public SignInViewModel(IBaseSignViewModelAssembler assemblerBaseSign, IBaseViewModelAssembler assemblerBase) 
			: base(assemblerBaseSign, assemblerBase)
        {
            Mvx.Trace("Constructor: SignInViewModel");
        }
    }
}
