/*
 * Shows the profile tab in one of three panels, chosen from the view model's IsConfirmed,
 * IsRegistered and IsSocialUser flags: a sign-in/sign-up panel, a verify-account panel with a
 * resend-email button, and a logged-in panel with name, email and a circular photo. A
 * non-scrolling list bound to TermsConditionsList sits below them. Button handlers and a
 * PropertyChanged handler are attached in OnCreateView and detached in OnDestroyView. The handler
 * reacts to EmailText, IsLayoutModified and PhotoURL changes by refreshing the texts, the panels
 * and the badges held by the parent HomeFragment, or the photo.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Adapter;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Droid.Support.V7.AppCompat;
using System.ComponentModel;
using FFImageLoading;
using FFImageLoading.Transformations;
using FFImageLoading.Views;
using VALLAREN.UI.Droid.Helpers;
using System;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding;
using MvvmCross.Platform;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    [MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("jr.ui.droid.views.fragments.ProfileView")]
    public class ProfileView : BaseFragment<PrivacyPolicyViewModel>
    {

        #region Atributes
        /// <summary>
        /// At most one of these three panels is visible at a time. CheckVisibilityComponents sets
        /// all three of them.
        /// </summary>
        private RelativeLayout LoggedContainer, NotLoggedContainer, NotVerifyContainer;
        private CustomButtonView SignInButton, SignUpButton, ResendEmailText;

        private CustomTextView Username, Email, VerifyAccountText, NotVerifyTitle;
        private ImageViewAsync ImageProfile;

        private MvxRecyclerView RecycleListView;
        private View layout;
        private LinearLayoutManagerNotScrollable LayoutManager;
        #endregion

        #region Override Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view comes from the base class, so every control below is looked up in it.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            //Assigning controls
            layout = view.FindViewById<RelativeLayout>(Resource.Id.main_layout);
            ImageProfile = view.FindViewById<ImageViewAsync>(Resource.Id.ImageProfile);
            Username = view.FindViewById<CustomTextView>(Resource.Id.Username);
            Email = view.FindViewById<CustomTextView>(Resource.Id.Email);


            SignInButton = view.FindViewById<CustomButtonView>(Resource.Id.SignInBtn);
            SignUpButton = view.FindViewById<CustomButtonView>(Resource.Id.SignUpBtn);

            LoggedContainer = view.FindViewById<RelativeLayout>(Resource.Id.UserLoggedContainer);
            NotLoggedContainer = view.FindViewById<RelativeLayout>(Resource.Id.UserNotLoggedContainer);
            NotVerifyContainer = view.FindViewById<RelativeLayout>(Resource.Id.UserNotVerifyContainer);
            NotVerifyTitle = view.FindViewById<CustomTextView>(Resource.Id.title);
            VerifyAccountText = view.FindViewById<CustomTextView>(Resource.Id.SendEmailConfirmationText);
            ResendEmailText = view.FindViewById<CustomButtonView>(Resource.Id.ResendEmailConfirmationText);

            // These static texts are set only once here. The sign-in, sign-up and verify-title
            // texts are upper-cased.
            VerifyAccountText.Text = ViewModel.TextSource.GetText("ConfirmationVerifyAlert");
            ResendEmailText.Text = ViewModel.TextSource.GetText("OLSendEmail");
            SignInButton.Text = ViewModel.TextSource.GetText("SignIn").ToUpper();
            SignUpButton.Text = ViewModel.TextSource.GetText("SignUp").ToUpper();
            NotVerifyTitle.Text = ViewModel.TextSource.GetText("ConfirmationVerifyAlertTitle").ToUpper();

            //Set recyclerView, layoutManager and adapter
            RecycleListView = view.FindViewById<MvxRecyclerView>(Resource.Id.list);
            if (RecycleListView != null)
            {
                // HasFixedSize lets the RecyclerView skip re-measuring itself when items change.
                // The layout manager has scrolling turned off, so the list does not scroll inside
                // the profile layout.
                RecycleListView.HasFixedSize = true;
                LayoutManager = new LinearLayoutManagerNotScrollable(Activity);
                LayoutManager.SetScrollEnabled(false);
                RecycleListView.SetLayoutManager(LayoutManager);
            }

            RecycleListView.ItemsSource = ViewModel.TermsConditionsList;
            RecycleListView.VerticalScrollBarEnabled = false;
            // With nested scrolling off, the list does not take part in the scrolling of a parent.
            RecycleListView.NestedScrollingEnabled = false;
            // The adapter is given this fragment's binding context along with the activity.
            ProfileListAdapter adapter = new ProfileListAdapter(ParentActivity, (IMvxAndroidBindingContext)BindingContext);
            RecycleListView.Adapter = adapter;

            //Set listener
            SetComponentsListener();

            //Set layout listener
            ViewModel.PropertyChanged += HandlePropertyChanged;

            //Check if show or not some components
            CheckVisibilityComponents();

            //At the end, returns the view.
            return view;
        }


        public override void OnDestroyView()
        {
            // Removes exactly the handlers added in OnCreateView and SetComponentsListener, so
            // repeated create and destroy cycles do not stack handlers on the view model or on the
            // buttons.
            base.OnDestroyView();

            //Release listeners
            ViewModel.PropertyChanged -= HandlePropertyChanged;
            SignInButton.Click -= SignInButton_Click;
            SignUpButton.Click -= SignUpButton_Click;
            ResendEmailText.Click -= ResendEmailText_Click;
        }

        public override void OnResume()
        {
            base.OnResume();
            

        }

        #endregion

        #region Listener
        /// <summary>
        /// On "Sign In" click action
        /// </summary>
        void SignInButton_Click(object sender, EventArgs e)
        {
            ViewModel.GoToSignInCommand.Execute();
        }

        /// <summary>
        /// On "Sign Up" click action
        /// </summary>
        void SignUpButton_Click(object sender, EventArgs e)
        {
            ViewModel.GoToSignUpCommand.Execute();
        }

        /// <summary>
        /// resend Email confirmation
        /// </summary>
        void ResendEmailText_Click(object sender, EventArgs e)
        {
            // Resends using the email from the view model.
            ViewModel.LaunchLoginWithConfirmMessageEmailCommand.Execute(ViewModel.EmailText);
        }

        /// <summary>
        /// set all components listeners
        /// </summary>
        void SetComponentsListener()
        {
            // Named methods are used rather than lambdas so that OnDestroyView can unsubscribe
            // them.
            SignInButton.Click += SignInButton_Click;
            SignUpButton.Click += SignUpButton_Click;
            ResendEmailText.Click += ResendEmailText_Click;
        }
        #endregion

        /// <summary>
        /// Hides the profile badge when the account needs no confirmation
        /// </summary>
        void CheckProfileBadge()
        {
            // The cast of ParentFragment below requires this fragment to be hosted in a
            // HomeFragment and throws otherwise.
            bool hideProfileBadge;
            // Email logins hide the badge only once confirmed; any other login id always hides it.
            if(Validator.IsEmail(ViewModel.UserEmailOrIdLogged))
            {
                hideProfileBadge = ViewModel.IsConfirmed ? true : false; 
            }
            else
            { 
                hideProfileBadge = true; 
            }
            // The badge is only ever switched off here, never turned on.
            if (hideProfileBadge)
                ((HomeFragment)ParentFragment).UpdateProfileBadge(hideProfileBadge, 1);
        }

        /// <summary>
        /// Check if to show or hide layout components
        /// </summary>
        public void CheckVisibilityComponents()
        {
            // Visible only when the user is registered, not confirmed and not social. For example,
            // IsConfirmed=false, IsSocialUser=false, IsRegistered=true shows this panel, and the
            // next two lines hide the other two.
            NotVerifyContainer.Visibility = (ViewModel.IsConfirmed == false && ViewModel.IsSocialUser == false && ViewModel.IsRegistered == true) ? ViewStates.Visible : ViewStates.Gone;
            // This reduces to: visible only when IsConfirmed and IsRegistered are both false.
            NotLoggedContainer.Visibility = ViewModel.IsConfirmed == true || ViewModel.IsRegistered == true ? ViewStates.Gone : (ViewModel.IsConfirmed == false && ViewModel.IsRegistered == false) ? ViewStates.Visible : ViewStates.Gone;
            // Reads NotVerifyContainer's visibility from the line above, so the order of the lines
            // matters. That panel is Gone whenever IsConfirmed is true, so this panel is visible
            // only when IsConfirmed and IsRegistered are both true. A confirmed social user who is
            // not registered sees all three panels Gone.
            LoggedContainer.Visibility = (ViewModel.IsConfirmed == true || ViewModel.IsRegistered) && (ViewModel.IsRegistered == true || NotVerifyContainer.Visibility != ViewStates.Gone) && ViewModel.IsConfirmed == true ? ViewStates.Visible : ViewStates.Gone;
        }


        /// <summary>
        /// check if is to replace layout when profile logged in/out
        /// </summary>
        void ReplaceLayoutCheck()
        {
            // Recomputes the panels first, then picks the content. Unconfirmed non-social users
            // get the default image and hidden badges, while confirmed or social users go to
            // UserLoggedLayout.
            CheckVisibilityComponents();
            if (ViewModel.IsSocialUser == false && ViewModel.IsConfirmed == false)
            {
                // dummy screen not logged
                UserNotLoggedLayout();
            }
            else if (ViewModel.IsConfirmed == true || ViewModel.IsSocialUser == true)
            {
                // For a social user who is not confirmed this changes nothing, because
                // UserConfirmedLayout acts only when IsConfirmed is true.
                UserLoggedLayout();
            }
            else
            {
                // dummy screen not logged
                UserNotLoggedLayout();
            }
        }

        void UserLoggedLayout()
        {
            //check if is confirmed logged in user
            UserConfirmedLayout();
        }


        void UserConfirmedLayout()
        {
            // Fills the email, and the full name when it is not null, and hides the verify panel
            // again. This runs both from the layout check and on every EmailText change.
            if (ViewModel.IsConfirmed)
            {
                Email.Text = ViewModel.EmailText;
                NotVerifyContainer.Visibility = ViewStates.Gone;
                if (ViewModel.NameCompleteText != null)
                    Username.Text = ViewModel.NameCompleteText;
            }
        }

        /// <summary>
        /// show "Sign In" layout differences
        /// </summary>
        void UserNotLoggedLayout()
        {
            // Resets the photo to the default drawable and hides both search badges of the parent
            // HomeFragment through their Hide(true) call.
            ImageProfile.SetImageResource(Resource.Drawable.ic_profile_large);
            ((HomeFragment)ParentFragment)._profileSearchBadge.Hide(true);
            ((HomeFragment)ParentFragment)._recentSearchBadge.Hide(true);
        }

        void SetImageProfile()
        {
            // Loads at 50x50 dip as a circle with a white 4-pixel border, and tries up to 3 more
            // times 200 ms apart. Each photo URL is cached under its own key.
            ImageService.Instance.LoadUrl(ViewModel.PhotoURL)
            .DownSampleInDip(50, 50)
            .CacheKey(ViewModel.PhotoURL)
            .Transform(new CircleTransformation(4, "#FFFFFF"))
            .Retry(3, 200)
            .IntoAsync(ImageProfile);

        }

        /// <summary>
        /// Shows the network-error snackbar on main_layout while IsDisconnected is true and reports
        /// whether it was shown.
        /// </summary>
        public bool ShowConnectionDialog()
        {
            bool show = false;
            if (ViewModel.IsDisconnected)
            {

                AlertDialogHelper.BuildSnackBarConnectivity(layout, ViewModel.TextSource.GetText("NetworkError"), true);
                show = true;
            }
            return show;
        }

        /// <summary>
        /// Handle propery changed
        /// </summary>
        void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An EmailText change refreshes only the confirmed texts. An IsLayoutModified change
            // runs the badge check before the panel and content check. A PhotoURL change loads the
            // photo only when the URL is not null, so clearing the URL keeps the last image.
            if (e.PropertyName.Equals("EmailText"))
            {
                UserConfirmedLayout();
            }
            else if (e.PropertyName.Equals("IsLayoutModified"))
            {
                // check profile badge
                CheckProfileBadge();
                ReplaceLayoutCheck();
            }
            else if(e.PropertyName.Equals("PhotoURL"))
            {
                if(ViewModel.PhotoURL != null)
                    SetImageProfile();
            }
        }

        public static bool IsSetProfileImage = false;

        /// <summary>
        /// This is the layout resource id for this fragment.
        /// </summary>
        protected override int FragmentId
        {
            get { return Resource.Layout.ProfileView; }
        }
    }
}
