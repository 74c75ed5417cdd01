/*
 * Drives the sign-in form. After inflation it finds the email and password inputs, the button and
 * the lost-password link. It fills their text from TextSource and restores the values held in the
 * view model. Each edit is written back to the view model. The button hides the keyboard and runs
 * DoSignInCommand with the current texts. Touch and focus handlers hand animation and email
 * validation to the parent fragment, which must be a BaseSignView.
 */
using Android.App;
using Android.Content;
using Android.OS;
using MvvmCross.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using MvvmCross.Droid.Support.V4;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform;
using Android.Content.Res;
using static Android.Views.View;
using static Android.Widget.TextView;
using MvvmCross.Core.ViewModels;
using Android.Graphics;
using VALLAREN.UI.Droid.Helpers;
using Android.Gms.Common.Apis;
using Android.Gms.Common;
using Android.Gms.Auth.Api.SignIn;
using Android.Gms.Common.Apis;
using Android.Gms.Auth.Api;
using Android.Gms.Auth.Api.SignIn;
using Android.Support.V4.App;
using Android.Util;
using Android.Gms.Auth;
using Android.Content.PM;
using Android.Provider;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    public class SignInFragment : BaseSignFragment<SignInViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_signin;
        private CustomTextView LostPassword;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Fills the inherited public fields; every handler below relies on them being found in
            // this layout.
            InputEmail = view.FindViewById<TextInputLayout>(Resource.Id.signIn_txtInputLayoutEmail);
            InputPassword = view.FindViewById<TextInputLayout>(Resource.Id.signIn_txtInputLayoutPassword);
            Button = view.FindViewById<CustomButtonView>(Resource.Id.signIn_btnDescrIn);
            LostPassword = view.FindViewById<CustomTextView>(Resource.Id.signIn_lostPassword);

            InputEmail.Hint = ViewModel.TextSource.GetText("EmailPlaceholder");
            InputPassword.Hint = ViewModel.TextSource.GetText("PasswordPlaceholder");
            Button.Text = ViewModel.TextSource.GetText("SignIn");
            LostPassword.Text = ViewModel.TextSource.GetText("ForgotPasswordText");
            // These assignments come before the TextChanged handlers are attached, so restoring
            // values does not write back to the view model or clear an error.
            InputEmail.EditText.Text = ViewModel.Email;
            InputPassword.EditText.Text = ViewModel.Password;

            Button.Click += (b, c) =>
  {
      // ParentActivity is null once the fragment is detached. In that case the current top
      // activity is used instead, and both are cast to HomeView.
      if (ParentActivity != null)
          ((HomeView)ParentActivity).HideSoftKeyboard();
      else
          ((HomeView)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity).HideSoftKeyboard();
      ViewModel.DoSignInCommand.Execute(new CredentialObjectView() { Email = InputEmail.EditText.Text, Password = InputPassword.EditText.Text });
  };

            LostPassword.Click += (b, c) =>
  {
      if (ParentActivity != null)
          ((HomeView)ParentActivity).HideSoftKeyboard();
      else
          ((HomeView)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity).HideSoftKeyboard();
      ViewModel.BaseGoToForgotPasswordCommand.Execute(Validator.IsEmail(InputEmail.EditText.Text) ? InputEmail.EditText.Text : "");
  };

            // Subscribing to Touch takes over the default handling, so the event is passed to
            // OnTouchEvent to keep normal focus and cursor behaviour after the animation.
            InputEmail.EditText.Touch += (sender, e) =>
            {
                EditText ed = (EditText)sender;
                ((BaseSignView)ParentFragment).SignAnimation(ed);
                ed.OnTouchEvent(e.Event);
            };
            InputPassword.EditText.Touch += (sender, e) =>
            {
                EditText ed = (EditText)sender;
                ((BaseSignView)ParentFragment).SignAnimation(ed);
                ed.OnTouchEvent(e.Event);
            };

            // FocusChange fires on both gaining and losing focus, so the email is validated either
            // way.
            InputEmail.EditText.FocusChange += (sender, e) =>
            {
                ((BaseSignView)ParentFragment).IsValidEmail(InputEmail, ViewModel.TextSource.GetText("InvalidEmailOL"));
            };

            // Any edit clears a shown error and resets the text colour to dark before the new
            // value goes to the view model.
            InputEmail.EditText.TextChanged += (sender, e) =>
            {
                InputEmail.ErrorEnabled = false;
                InputEmail.EditText.SetTextColor(Color.ParseColor("#0f0f0f"));
                ViewModel.Email = ((EditText)sender).Text;
            };

            InputPassword.EditText.TextChanged += (sender, e) =>
            {
                ViewModel.Password = ((EditText)sender).Text;
            };

            return view;
        }

        /// <summary>
        /// Only calls the base; the fragment has no resume work of its own.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
        }
    }
}
