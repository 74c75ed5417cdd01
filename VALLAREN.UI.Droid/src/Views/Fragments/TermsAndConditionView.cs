using Android.Runtime;
using VALLAREN.BL.Core;
using MvvmCross.Droid.Shared.Attributes;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    /// <summary>
    /// Terms and conditions, opened from the profile; its text and the build version are bound in
    /// its layout.
    /// </summary>
    [
        Register("jr.ui.droid.views.fragments.TermsAndConditionView"),
        MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)
    ]
    public class TermsAndConditionView : BaseFragment<TermsAndConditionViewModel>
    {
        protected override int FragmentId => Resource.Layout.TermsAndConditionView;
    }
}
