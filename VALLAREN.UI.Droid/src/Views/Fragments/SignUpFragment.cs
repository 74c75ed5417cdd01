/*
 * Drives the sign-up form in the same way as the sign-in form. After inflation it finds the button
 * and the email and password inputs, sets hints and labels from TextSource, and restores the view
 * model's Email and Password. Edits flow back to the view model as they are typed. Touch and focus
 * events go to the parent BaseSignView for animation and email validation. The button hides the
 * keyboard and sends a CredentialObjectView of the current texts to DoSignUpCommand.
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
using MvvmCross.Droid.Support.V4;
using VALLAREN.BL.Core;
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
    public class SignUpFragment : BaseSignFragment<SignUpViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_signup;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            Button = view.FindViewById<CustomButtonView>(Resource.Id.signUp_btnDescrIn);
            InputEmail = view.FindViewById<TextInputLayout>(Resource.Id.signUp_txtInputLayoutEmail);
            // The password layout is found under the id signIn_txtInputLayoutPassword in
            // fragment_signup.
            InputPassword = view.FindViewById<TextInputLayout>(Resource.Id.signIn_txtInputLayoutPassword);
            InputEmail.Hint = ViewModel.TextSource.GetText("EmailPlaceholder");
            InputPassword.Hint = ViewModel.TextSource.GetText("PasswordPlaceholder");
            Button.Text = ViewModel.TextSource.GetText("SignUp");
            // Restored before the TextChanged handlers are attached, so this does not echo back
            // into the view model.
            InputEmail.EditText.Text = ViewModel.Email;
            InputPassword.EditText.Text = ViewModel.Password;

            // Forwards the touch to OnTouchEvent after the parent's animation, because handling
            // Touch replaces the view's own handling.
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
            // Runs on focus gained and lost, showing the localized invalid-email message through
            // the parent fragment.
            InputEmail.EditText.FocusChange += (sender, e) =>
            {
                ((BaseSignView)ParentFragment).IsValidEmail(InputEmail, ViewModel.TextSource.GetText("InvalidEmailOL"));
            };
            // Typing clears the error and restores the dark text colour, then stores the value.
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


            Button.Click += (b, c) =>
  {
      // Falls back to the top activity when ParentActivity is null, since the fragment may be
      // detached; either must be a HomeView.
      if (ParentActivity != null)
          ((HomeView)ParentActivity).HideSoftKeyboard();
      else
          ((HomeView)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity).HideSoftKeyboard();
      // Sends the texts as typed; validation is left to the command.
      ViewModel.DoSignUpCommand.Execute(new CredentialObjectView() { Email = InputEmail.EditText.Text, Password = InputPassword.EditText.Text });
  };

            return view;
        }
        /// <summary>
        /// Both overrides only call the base class.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
        }
        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }
    }
}
