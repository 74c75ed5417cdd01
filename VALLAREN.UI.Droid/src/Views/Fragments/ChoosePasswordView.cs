/*
 * Shows a screen for entering a new password. It inflates a bound layout, fills the title, hint
 * and button with localized texts from the view model, and passes the typed password to the view
 * model's choose-password command. The back button returns to the home screen with a "profile"
 * argument or closes the screen, depending on a shared setting. Errors are shown on the password
 * field through ErrorInputText.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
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
    [Register("jr.ui.droid.views.fragments.ChoosePasswordView")]
    public class ChoosePasswordView : BaseFragment<ChoosePasswordViewModel>
    {
        private TextInputLayout _password;
        private Button Submit;
        private CustomTextView title;
        private ImageButton _back;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is discarded. The view returned is the one inflated below, so the
            // bindings come from BindingInflate.
            base.OnCreateView(inflater, container, savedInstanceState);

            // tag screen
            Mvx.GetSingleton<ILocalyticsApi>().TagScreen(Tag, false);

            var view = this.BindingInflate(Resource.Layout.ChoosePasswordView, null);
            // CreateUI must follow inflation because it looks up the controls in this view and
            // attaches handlers to them.
            CreateUI(view);
            return view;
        }

        #region Listeners

        void CreateUI(Android.Views.View view)
        {
            _back = view.FindViewById<ImageButton>(Resource.Id.back);
            Submit = view.FindViewById<Button>(Resource.Id.submit);
            _password = view.FindViewById<TextInputLayout>(Resource.Id.password);
            title = view.FindViewById<CustomTextView>(Resource.Id.title);

            // set data
            title.Text = ViewModel.TextSource.GetText("ResetPasswordTitle");
            _password.Hint = ViewModel.TextSource.GetText("PasswordPlaceholder");
            Submit.Text = ViewModel.TextSource.GetText("ConfirmPwdButton");

            ButtonsClickListener();
        }

        /// <summary>
        /// Buttons  click listener
        /// </summary>
        void ButtonsClickListener()
        {
            // When Settings.IsSearchViewShowable is true this goes home with "profile" as the
            // argument; otherwise the view model's close command runs.
            _back.Click += (s, e) =>
            {
                if (Settings.IsSearchViewShowable)
                    ViewModel.BaseGoToHomeCommand.ExecuteAsync("profile");
                else
                    ViewModel.CloseCommand.Execute();
            };

            Submit.Click += (s, e) =>
            {
                // hide soft keyboard
                ((HomeView)ParentActivity).HideSoftKeyboard();

                // The raw field text, which may be empty, is handed to the command as is, and any
                // checking is left to the command.
                ViewModel.ChoosePasswordCommand.Execute(_password.EditText.Text);
            };

            _password.EditText.Touch += (sender, e) =>
            {
                // Each touch restores the field's normal text colour from the text_color resource.
                _password.EditText.SetTextColor(Android.Support.V4.Content.ContextCompat.GetColorStateList(Activity, Resource.Color.text_color));
                // Subscribing to Touch takes over the field's touch handling. The event is passed
                // on to OnTouchEvent so focus and cursor behaviour still work.
                _password.EditText.OnTouchEvent(e.Event);
            };


        }


        /// <summary>
        /// Error Managment
        /// </summary>
        /// <param name="message"></param>
        public void ErrorInputText(string message)
        {
            CheckErrorTextInputLayout(_password ,message);
        }

        #endregion

        /// <summary>
        /// This is the layout resource id, the same one inflated in OnCreateView.
        /// </summary>
        protected override int FragmentId
        {
            get { return Resource.Layout.ChoosePasswordView; }
        }
    }
}
