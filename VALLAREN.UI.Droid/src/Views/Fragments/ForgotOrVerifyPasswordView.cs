/*
 * Serves one email form for three cases: requesting a password reset, changing the password of a
 * confirmed account, and verifying an email to sign in. The view model's IsFromForgotButton and
 * IsConfirmed flags pick the header, description and button texts. The submit button passes the
 * typed email to the view model's command. While the view exists it listens to PropertyChanged,
 * added in OnCreateView and removed in OnDestroyView, so that a change of IsDisconnected shows a
 * connectivity snackbar. The same check also runs on every resume and blocks submitting while
 * offline.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Controls;
using VALLAREN.UI.Droid.Helpers;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Platform;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    [MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("jr.ui.droid.views.fragments.ForgotOrVerifyPasswordView")]
    public class ForgotOrVerifyPasswordView : BaseFragment<ForgotPasswordViewModel>
    {
        #region Atributes
        private TextInputLayout EmailInputText;
        private CustomButtonView Submit;
        private ImageView BackButton;
        private CustomTextView HeaderTitle;
        private CustomTextView Description;
        private View layout;
        #endregion

        #region ViewModel
        ForgotPasswordViewModel viewModel;
        /// <summary>
        /// Hides the base ViewModel with a typed accessor. It reads base.ViewModel on first use and
        /// returns the cached field after that.
        /// </summary>
        public new ForgotPasswordViewModel ViewModel
        {
            get { return viewModel ?? (viewModel = base.ViewModel); }
        }
        #endregion

        #region Override Methods
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            
            // tag screen
            Mvx.GetSingleton<ILocalyticsApi>().TagScreen(Tag, ViewModel.IsFromForgotButton);
            // Subscribe to property changed events
            ViewModel.PropertyChanged += HandlePropertyChanged;

            var view = this.BindingInflate(Resource.Layout.ForgotOrVerifyPasswordView, null);
            CreateUI(view);



            // texts
            CustomizeText();
            ButtonsClickListener();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // show connection dialog
            this.ShowConnectionDialog();
        }

        protected override int FragmentId
        {
            get { return Resource.Layout.ForgotOrVerifyPasswordView; }
        }

        #endregion

        #region Data and View
        void CreateUI(View view)
        {
            layout = view.FindViewById<RelativeLayout>(Resource.Id.outerRelLayout);
            HeaderTitle = view.FindViewById<CustomTextView>(Resource.Id.title);
            Description = view.FindViewById<CustomTextView>(Resource.Id.description);
            EmailInputText = view.FindViewById<TextInputLayout>(Resource.Id.emailText);
            Submit = view.FindViewById<CustomButtonView>(Resource.Id.checkButton);
            BackButton = view.FindViewById<ImageView>(Resource.Id.back);

            // Prefills the field with the whole stored email, from index 0 for its full length. A
            // null email leaves the field empty.
            if (ViewModel.Email != null)
                EmailInputText.EditText.SetText(ViewModel.Email.ToCharArray(), 0, ViewModel.Email.Length);
            EmailInputText.Hint = ViewModel.TextSource.GetText("EmailPlaceholder");

            // Any edit clears the field's error state and resets its text colour to a fixed value,
            // so an error shown through ErrorInputText goes away once the user types.
            EmailInputText.EditText.TextChanged += (sender, e) =>
            {
                EmailInputText.ErrorEnabled = false;
                EmailInputText.EditText.SetTextColor(Color.ParseColor("#0f0f0f"));
            };
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            ViewModel.PropertyChanged -= HandlePropertyChanged;
        }

        void CustomizeText()
        {
            // Order of the branches matters. When IsConfirmed is true the second branch wins
            // whatever IsFromForgotButton says. For example, IsFromForgotButton=false with
            // IsConfirmed=false falls through to the verify-email texts.
            if (ViewModel.IsFromForgotButton && !ViewModel.IsConfirmed)
            {
                HeaderTitle.Text = ViewModel.TextSource.GetText("ResetPasswordPageTitle").ToUpper();
                Description.Text = ViewModel.TextSource.GetText("ResetPasswordDescription");
                Submit.Text = ViewModel.TextSource.GetText("ResetPasswordButtonTitle").ToUpper();
            }
            else if(ViewModel.IsConfirmed)
            {
                HeaderTitle.Text = ViewModel.TextSource.GetText("ChangePassword").ToUpper();
                Description.Text = ViewModel.TextSource.GetText("ResetPasswordDescription");
                Submit.Text = ViewModel.TextSource.GetText("ChangePassword").ToUpper();
            }
            else
            {
                HeaderTitle.Text = ViewModel.TextSource.GetText("SigninPageTitleSub").ToUpper();
                Description.Text = ViewModel.TextSource.GetText("VerifyEmailDescription");
                Submit.Text = ViewModel.TextSource.GetText("SigninPageTitleSub").ToUpper();
            }
        }
        #endregion

        #region Listeners
        /// <summary>
        /// Buttons listener
        /// </summary>
        public void ButtonsClickListener()
        {
            Submit.Click += (b, c) =>
            {
                // ShowConnectionDialog shows the snackbar and returns true while offline, so the
                // command runs only when connected.
                if (ShowConnectionDialog() == false)
                {
                    //Hide soft key board
                    ((HomeView)ParentActivity).HideSoftKeyboard();

                    //Send New Password
                    ViewModel.CheckAndSendPasswordWithEmailForgotten.Execute(EmailInputText.EditText.Text);
                }
            };

            BackButton.Click += (b, c) =>
            {
                //Hide soft key board
                ((HomeView)ParentActivity).HideSoftKeyboard();

                // The back stack is popped at once rather than scheduled, after the keyboard has
                // been hidden.
                ParentActivity.SupportFragmentManager.PopBackStackImmediate();
            };
        }

        /// <summary>
        /// Show connection message
        /// </summary>
        public bool ShowConnectionDialog()
        {
            bool show = false;
            // The snackbar is shown on the outer layout each time this is called while
            // IsDisconnected is true. The result tells the caller whether it was shown.
            if (ViewModel.IsDisconnected)
            {

                AlertDialogHelper.BuildSnackBarConnectivity(layout, ViewModel.TextSource.GetText("NetworkError"), true);
                show = true;
            }
            return show;
        }

        /// <summary>
        /// Error Input text
        /// </summary>
        /// <param name="message"></param>
        public void ErrorInputText(string message)
        {
            // Hands the message to the base helper for the email field.
            CheckErrorTextInputLayout(EmailInputText, message);
        }

        /// <summary>
        /// Handle view model property changed
        /// </summary>
        void HandlePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsDisconnected is acted on; every other property name is ignored.
            if (e.PropertyName.Equals("IsDisconnected"))
            {
                ShowConnectionDialog();
            }
        }
        #endregion
    }
}
