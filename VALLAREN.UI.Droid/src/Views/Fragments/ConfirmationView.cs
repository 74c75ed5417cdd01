using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using MvvmCross.Droid.Shared.Attributes;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    /// <summary>
    /// Shown once the confirmation link is opened. Texts and close are bound in its layout; a
    /// social user without a password may choose one here.
    /// </summary>
    [
        Register("jr.ui.droid.views.fragments.ConfirmationView"),
        MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)
    ]
    public class ConfirmationView : BaseFragment<ConfirmationViewModel>
    {
        protected override int FragmentId => Resource.Layout.ConfirmationView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            var password = view.FindViewById<TextInputLayout>(Resource.Id.password);
            view.FindViewById<Button>(Resource.Id.submit).Click += (s, e) => ViewModel.ChoosePasswordCommand.Execute(password.EditText.Text);
            return view;
        }
    }
}
