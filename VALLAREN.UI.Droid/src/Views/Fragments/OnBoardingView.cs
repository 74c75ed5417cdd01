using Android.Runtime;
using VALLAREN.BL.Core;
using MvvmCross.Droid.Shared.Attributes;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    /// <summary>
    /// The first-launch screen. Skip, sign up and sign in are bound to the view model's commands
    /// in its layout; the sign-up screen offers e-mail and the social accounts.
    /// </summary>
    [
        Register("jr.ui.droid.views.fragments.OnBoardingView"),
        MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)
    ]
    public class OnBoardingView : BaseFragment<OnBoardingViewModel>
    {
        protected override int FragmentId => Resource.Layout.OnBoardingView;
    }
}
