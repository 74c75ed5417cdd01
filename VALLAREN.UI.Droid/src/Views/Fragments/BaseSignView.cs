using System;
using System.Collections.Generic;
using System.Linq;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Auth.Api;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Com.Linkedin.Platform.Errors;
using Com.Linkedin.Platform.Listeners;
using Java.Lang;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Adapter;
using VALLAREN.UI.Droid.Controls;
using VALLAREN.UI.Droid.Helpers;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using Newtonsoft.Json;
using Org.Json;
using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;
using System.ComponentModel;
using MvvmCross.Binding.Droid.BindingContext;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    [MvxFragmentAttribute(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("jr.ui.droid.views.fragments.BaseSignView")]
    public class BaseSignView : BaseFragment<BaseSignViewModel>, ActivityCompat.IOnRequestPermissionsResultCallback, 
            IApiListener, GraphRequest.IGraphJSONObjectCallback, ICountryPopUp, ViewPager.IOnPageChangeListener
    {
        TabLayout tabLayout;
        public ViewPagerTabBinaryEdit viewPager;
        int _flagResourceId;
        CustomButtonView _countryAndFlags, _countryBackButton;
        ImageView _downArrow;
        CustomButtonView _facebookButton, _googleButton;
        ImageButton _close;
        CustomTextView _linkedinButton;
        CustomTextView _signupAlready, _or;
        public PopupWindow _popupCountryWindow;
        string socialLogin;

        View layout, parentView;
        View _leftRow, _rightRow;

        bool IsAnimationEnabled = true;
        CustomMvxCachingFragmentStatePagerAdapter Adapter;

        MyClickableSpan clickableSpan;

        public BaseSignFragment SelectedFragment, UnselectedFragment, ReSelectedFragment;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            CreateUI(view);
            CustomizeCountryBackButton();
            CustomizeCountryAndFlagButton();
            CustomizeDisclaimer();
            ButtonsClickListener();
            AlertDialogHelper.BuildSnackBarCountry(ParentActivity);
            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Unhooks every handler added in CreateUI, ButtonsClickListener, SetupViewPagerAndTabs
            // and AddClickablePart, so old views and this fragment are not held by the view model
            // or by each other.
            ViewModel.PropertyChanged -= HandlePropertyChanged;
            _close.Click -= _close_Click;
            _downArrow.Click -= _downArrow_Click;
            _facebookButton.Click -= _facebookButton_Click;
            _linkedinButton.Click -= _linkedinButton_Click;
            _googleButton.Click -= _googleButton_Click;
            _countryBackButton.Click -= _countryBackButton_Click;
            tabLayout.TabSelected -= TabLayout_TabSelected;
            tabLayout.TabUnselected -= TabLayout_TabUnselected;
            clickableSpan.Click -= ClickableSpan_Click;
        }

        public override void OnResume()
        {
            base.OnResume();
            ShowConnectionDialog();
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        ///  Social Media Login
        /// </summary>
        /// <param name="requestCode"></param>
        /// <param name="resultCode"></param>
        /// <param name="data"></param>
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only results whose intent carries a "social" extra are handled. The value is
            // compared with the lower-case name of each SocialLogin member to pick the provider.
            if (data.HasExtra("social"))
            {
                socialLogin = (string)data.Extras.Get("social");

                // Linkedin Login
                if (socialLogin == SocialLoginHelper.SocialLogin.Linkedin.ToString().ToLower())
                {
                    // When the parent activity is gone, the current top activity from MvvmCross is
                    // passed to the LinkedIn session manager instead.
                    if (ParentActivity != null)
                        SocialLoginHelper.linkedinHelper._LISessionManager.OnActivityResult(ParentActivity, requestCode, resultCode, data);
                    else
                        SocialLoginHelper.linkedinHelper._LISessionManager.OnActivityResult(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity, requestCode, resultCode, data);
                }

                // Google Login
                if (socialLogin == SocialLoginHelper.SocialLogin.Google.ToString().ToLower())
                {
                    // Google results are acted on only for the sign-in request code and a result
                    // of Ok; anything else is ignored.
                    if (requestCode == GooglePlusHelper.REQUEST_CODE_RESOLUTION_SIGNIN)
                    {
                        if (resultCode == (int)Android.App.Result.Ok)
                        {
                            SocialLoginHelper.GetGoogleAccount();
                        }
                    }
                }

                // Facebook Login
                if (socialLogin == SocialLoginHelper.SocialLogin.Facebook.ToString().ToLower())
                {
                    // The Facebook callback manager is created here if none exists yet, so a
                    // result that arrives after it was lost still gets passed on.
                    if (SocialLoginHelper.facebookHelper.CallbackManeger == null)
                    {
                        SocialLoginHelper.facebookHelper.CallbackManeger = Xamarin.Facebook.CallbackManagerFactory.Create();
                    }

                    SocialLoginHelper.facebookHelper.CallbackManeger.OnActivityResult(requestCode, resultCode, data);
                }
            }
        }

        void CreateUI(View view)
        {
            IsAnimationEnabled = true;

            layout = view.FindViewById<RelativeLayout>(Resource.Id.layout_baseHomeView_rootView);
            viewPager = view.FindViewById<ViewPagerTabBinaryEdit>(Resource.Id.viewPager_baseHomeView);
            tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabs_baseHomeView);
            _downArrow = view.FindViewById<ImageView>(Resource.Id.layout_baseSignView_downArrow);
            _linkedinButton = view.FindViewById<CustomTextView>(Resource.Id.socialButton_baseHomeView_linkedin);
            _facebookButton = view.FindViewById<CustomButtonView>(Resource.Id.base_homeView_facebookButton);
            _googleButton = view.FindViewById<CustomButtonView>(Resource.Id.base_homeView_googleButton);
            _close = view.FindViewById<ImageButton>(Resource.Id.layout_baseSignView_close);
            _facebookButton.Text = ViewModel.TextSource.GetText("SignInTitle") + " " + "Facebook  ";
            _googleButton.Text = ViewModel.TextSource.GetText("SignInTitle") + " " + "Google  ";
            _linkedinButton.Text = ViewModel.TextSource.GetText("SignInTitle") + " " + "Linkedin  ";
            _countryAndFlags = view.FindViewById<CustomButtonView>(Resource.Id.imageviewHomeCountryAndFlags);
            _countryBackButton = view.FindViewById<CustomButtonView>(Resource.Id.base_homeView_countryBackButton);
            _signupAlready = view.FindViewById<CustomTextView>(Resource.Id.textView_baseHomeView_disclaimer);
            _leftRow = view.FindViewById<View>(Resource.Id.baseSignFragment_signUp_leftRow);
            _rightRow = view.FindViewById<View>(Resource.Id.baseSignFragment_signUp_rightRow);
            _or = view.FindViewById<CustomTextView>(Resource.Id.baseSignFragment_signUp_or);
            _or.Text = ViewModel.TextSource.GetText("Or");
            _signupAlready.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;

            ViewModel.PropertyChanged += HandlePropertyChanged;

            SetupViewPagerAndTabs();

            // On first animation (Sign animation) the down arrow may be Visible.
            _downArrow.Visibility = ViewStates.Gone;

            // AdjustNothing stops the window from resizing for the keyboard, because the sign
            // animation already moves the fields up itself.
            ParentActivity.Window.SetSoftInputMode(SoftInput.AdjustNothing);

            var layoutInflater = (LayoutInflater)ParentActivity.GetSystemService(Context.LayoutInflaterService);

            parentView = layoutInflater.Inflate(Resource.Layout.popup_signUpView_country, null);

            // The last argument makes the popup focusable, so it takes key and back events while
            // it is showing.
            _popupCountryWindow = new PopupWindow(parentView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, true);
            _popupCountryWindow.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.White));
            _popupCountryWindow.AnimationStyle = Resource.Style.popUpWindowAnimation;
            _popupCountryWindow.OutsideTouchable = true;
            _popupCountryWindow.Touchable = true;

            var adapter = new MySpinnerAdapter(ParentActivity, this, (IMvxAndroidBindingContext)BindingContext, ViewModel);
            var list = new ListView(ParentActivity);
            list.Adapter = adapter;

            _popupCountryWindow.ContentView = list;
        }

        public void SignAnimation(EditText edit)
        {
            if (IsAnimationEnabled)
            {
                // The keyboard is held back while the views move and opened in AnimationEnd, once
                // the field has reached its final place.
                edit.ShowSoftInputOnFocus = false;

                var set = new AnimatorSet();

                // The three views rise by the pager height minus one button height. Example: a 900
                // px pager and a 150 px button move them up 750 px. InverseSignAnimation uses the
                // same distance to bring them back to 0, so both methods must keep this formula in
                // step.
                var tabLayoutYAnimationUp = ObjectAnimator.OfFloat(tabLayout, "translationY", 0f, -(viewPager.Height - _facebookButton.Height));
                var viewPagerYAnimationUp = ObjectAnimator.OfFloat(viewPager, "translationY", 0f, -(viewPager.Height - _facebookButton.Height));
                var disclaimerYAnimationUp = ObjectAnimator.OfFloat(_signupAlready, "translationY", 0f, -(viewPager.Height - _facebookButton.Height));

                tabLayoutYAnimationUp.SetDuration(400);
                // The slide waits 200 ms so the 200 ms fade of the social buttons, divider and
                // close button ends before the content moves up.
                tabLayoutYAnimationUp.StartDelay = 200;

                viewPagerYAnimationUp.SetDuration(400);
                viewPagerYAnimationUp.StartDelay = 200;

                disclaimerYAnimationUp.SetDuration(400);
                disclaimerYAnimationUp.StartDelay = 200;

                var facebookButtonAlphaAnimation = ObjectAnimator.OfFloat(_facebookButton, "alpha", 0f);
                var googleButtonAlphaAnimation = ObjectAnimator.OfFloat(_googleButton, "alpha", 0f);
                var linkedinButtonAlphaAnimation = ObjectAnimator.OfFloat(_linkedinButton, "alpha", 0f);
                var _leftRowButtonAlphaAnimation = ObjectAnimator.OfFloat(_leftRow, "alpha", 0f);
                var _rightRowAlphaAnimation = ObjectAnimator.OfFloat(_rightRow, "alpha", 0f);
                var _orAlphaAnimation = ObjectAnimator.OfFloat(_or, "alpha", 0f);
                var closeButtonAlphaAnimation = ObjectAnimator.OfFloat(_close, "alpha", 0f);

                facebookButtonAlphaAnimation.SetDuration(200);
                googleButtonAlphaAnimation.SetDuration(200);
                linkedinButtonAlphaAnimation.SetDuration(200);
                _leftRowButtonAlphaAnimation.SetDuration(200);
                _rightRowAlphaAnimation.SetDuration(200);
                _orAlphaAnimation.SetDuration(200);
                closeButtonAlphaAnimation.SetDuration(200);

                set.PlayTogether(tabLayoutYAnimationUp, viewPagerYAnimationUp, disclaimerYAnimationUp,

                facebookButtonAlphaAnimation, googleButtonAlphaAnimation, linkedinButtonAlphaAnimation, 
                _leftRowButtonAlphaAnimation, _rightRowAlphaAnimation, _orAlphaAnimation, closeButtonAlphaAnimation);
                set.Start();

                set.AnimationEnd += (object sender, EventArgs e) =>
                {
                    _downArrow.Visibility = ViewStates.Visible;
                    var activity = ParentActivity as HomeView;
                    activity.ShowSoftKeyboard(edit, 200);
                    edit.ShowSoftInputOnFocus = true;
                };

                // Set straight after Start, not in AnimationEnd, so a second focus during the
                // animation does not start it again.
                IsAnimationEnabled = false;

                _facebookButton.Enabled = false;
                _googleButton.Enabled = false;
                _linkedinButton.Enabled = false;
            }
        }

        public void InverseSignAnimation()
        {
            var set = new AnimatorSet();

            var tabLayoutYAnimationDown = ObjectAnimator.OfFloat(tabLayout, "translationY", -(viewPager.Height - _facebookButton.Height), 0f);
            var viewPagerYAnimationDown = ObjectAnimator.OfFloat(viewPager, "translationY", -(viewPager.Height - _facebookButton.Height), 0f);
            var disclaimerYAnimationDown = ObjectAnimator.OfFloat(_signupAlready, "translationY", -(viewPager.Height - _facebookButton.Height), 0f);

            tabLayoutYAnimationDown.SetDuration(400);
            viewPagerYAnimationDown.SetDuration(400);
            disclaimerYAnimationDown.SetDuration(400);

            var facebookButtonAlphaAnimation = ObjectAnimator.OfFloat(_facebookButton, "alpha", 1f);
            var googleButtonAlphaAnimation = ObjectAnimator.OfFloat(_googleButton, "alpha", 1f);
            var linkedinButtonAlphaAnimation = ObjectAnimator.OfFloat(_linkedinButton, "alpha", 1f);
            var _leftRowButtonAlphaAnimation = ObjectAnimator.OfFloat(_leftRow, "alpha", 1f);
            var _rightRowAlphaAnimation = ObjectAnimator.OfFloat(_rightRow, "alpha", 1f);
            var _orAlphaAnimation = ObjectAnimator.OfFloat(_or, "alpha", 1f);
            var closeButtonAlphaAnimation = ObjectAnimator.OfFloat(_close, "alpha", 1f);

            // Going back, the slide starts at once and the fades wait 200 ms, so the buttons only
            // reappear once the content has started moving down.
            facebookButtonAlphaAnimation.StartDelay = 200;
            facebookButtonAlphaAnimation.SetDuration(200);

            googleButtonAlphaAnimation.StartDelay = 200;
            googleButtonAlphaAnimation.SetDuration(200);

            linkedinButtonAlphaAnimation.StartDelay = 200;
            linkedinButtonAlphaAnimation.SetDuration(200);

            _leftRowButtonAlphaAnimation.StartDelay = 200;
            _leftRowButtonAlphaAnimation.SetDuration(200);

            _rightRowAlphaAnimation.StartDelay = 200;
            _rightRowAlphaAnimation.SetDuration(200);

            _orAlphaAnimation.StartDelay = 200;
            _orAlphaAnimation.SetDuration(200);

            closeButtonAlphaAnimation.StartDelay = 200;
            closeButtonAlphaAnimation.SetDuration(200);

            set.PlayTogether(tabLayoutYAnimationDown, viewPagerYAnimationDown, disclaimerYAnimationDown,

                facebookButtonAlphaAnimation, googleButtonAlphaAnimation, linkedinButtonAlphaAnimation,
                _leftRowButtonAlphaAnimation, _rightRowAlphaAnimation, _orAlphaAnimation, closeButtonAlphaAnimation);

            set.AnimationStart += (object sender, EventArgs e) =>
            {
                _downArrow.Visibility = ViewStates.Gone;
            };

            set.Start();

            // Reset straight away so the next focus can run SignAnimation again, and the social
            // buttons come back on because SignAnimation turned them off.
            IsAnimationEnabled = true;

            _facebookButton.Enabled = true;
            _googleButton.Enabled = true;
            _linkedinButton.Enabled = true;
        }

        void SetupViewPagerAndTabs()
        {
            var fragmentList = new List<CustomMvxCachingFragmentStatePagerAdapter.FragmentInfo>
            {
                new CustomMvxCachingFragmentStatePagerAdapter.FragmentInfo(ViewModel.TextSource.GetText("SignUp"), "SignUp", typeof(SignUpFragment), typeof(SignUpViewModel)),
                new CustomMvxCachingFragmentStatePagerAdapter.FragmentInfo(ViewModel.TextSource.GetText("SignIn"), "SignIn", typeof(SignInFragment), typeof(SignInViewModel)),
            };

            Adapter = new CustomMvxCachingFragmentStatePagerAdapter(ParentActivity, ChildFragmentManager, fragmentList);

            viewPager.Adapter = Adapter;
            // Swiping is turned off, so pages change only when a tab is tapped.
            viewPager.Enabled = false; // No scroll

            viewPager.AddOnPageChangeListener(this);

            tabLayout.SetupWithViewPager(viewPager);

            tabLayout.TabMode = TabLayout.ModeScrollable;
            tabLayout.TabGravity = TabLayout.GravityCenter;
            tabLayout.TabSelected += TabLayout_TabSelected;
            tabLayout.TabUnselected += TabLayout_TabUnselected;
        }

        void TabLayout_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            var ff = ChildFragmentManager.Fragments;
            if (ff != null)
            {
                var fragment = Adapter.Fragments.ElementAt(e.Tab.Position);

                Mvx.GetSingleton<ILocalyticsApi>().TagScreen(Tag, fragment.FragmentType != typeof(SignInFragment));
            }
        }

        void TabLayout_TabUnselected(object sender, TabLayout.TabUnselectedEventArgs e)
        {
            var ff = ChildFragmentManager.Fragments;
            if (ff != null)
            {
                // FromHtml with options is only available from API 24; older versions use the
                // overload without flags.
                if ((int)Build.VERSION.SdkInt >= 24)
                {
                    ((TabLayout)sender).GetTabAt(((TabLayout)sender).SelectedTabPosition).SetText(Html.FromHtml(e.Tab.Text, FromHtmlOptions.ModeCompact));
                }
                else
                {
                    ((TabLayout)sender).GetTabAt(((TabLayout)sender).SelectedTabPosition).SetText(Html.FromHtml(e.Tab.Text));
                }
            }
        }


        //ViewPager Listeners

        public void OnPageScrollStateChanged(int state) { }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }

        public void OnPageSelected(int position)
        {
            // Reaches into the tab strip: child 0 of the TabLayout holds one LinearLayout per tab,
            // and child 1 of that is the tab text. This depends on the TabLayout's own view
            // layout.
            var textView = (TextView)((LinearLayout)((ViewGroup)tabLayout.GetChildAt(0)).GetChildAt(position)).GetChildAt(1);

            textView.SetTypeface(textView.Typeface, Android.Graphics.TypefaceStyle.Bold);
        }

        protected override int FragmentId => Resource.Layout.fragment_base_signview;

        void CustomizeDisclaimer()
        {
            _signupAlready.SetText(AddClickablePart(ViewModel.TextSource.GetText("SignUpDisclaimer")), TextView.BufferType.Spannable);
        }

        void CustomizeCountryBackButton()
        {
            _countryBackButton.Text = ViewModel.TextSource.GetText("ChangeCountry");
            // The change-country button appears only when the settings allow the country view.
            _countryBackButton.Visibility = Settings.IsCountryViewShowable ? ViewStates.Visible : ViewStates.Gone;
        }

        void ButtonsClickListener()
        {
            _facebookButton.Click += _facebookButton_Click;
            _linkedinButton.Click += _linkedinButton_Click;
            _googleButton.Click += _googleButton_Click;
            _countryBackButton.Click += _countryBackButton_Click;
            _close.Click += _close_Click;
            _downArrow.Click += _downArrow_Click;
        }

        void _facebookButton_Click(object sender, EventArgs e)
        {
            // ShowConnectionDialog returns true when offline and shows the snackbar, so the social
            // login does not start.
            if (!ShowConnectionDialog())
            {
                // The LinkedIn handler does not show the HUD, but OnApiError still dismisses it.
                ShowAndHUD();

                // A registration event is logged only while on sign-up and when the Facebook SDK
                // is initialized.
                if (ViewModel.IsSignUp && FacebookSdk.IsInitialized)
                    AppEventsLogger.NewLogger(ParentActivity).LogEvent("Completed_Registration");

                SocialLoginHelper.GetAccountsPermissionCompatAsync(ParentActivity, SocialLoginHelper.REQUEST_FACEBOOK_ACCOUNTS);
            }
        }

        void _linkedinButton_Click(object sender, EventArgs e)
        {
            if (!ShowConnectionDialog())
            {
                if (ViewModel.IsSignUp && FacebookSdk.IsInitialized)
                    AppEventsLogger.NewLogger(ParentActivity).LogEvent("Completed_Registration");

                SocialLoginHelper.GetAccountsPermissionCompatAsync(ParentActivity, SocialLoginHelper.REQUEST_LINKEDIN_ACCOUNTS);
            }
        }

        void _googleButton_Click(object sender, EventArgs e)
        {
            if (!ShowConnectionDialog())
            {
                ShowAndHUD();

                if (ViewModel.IsSignUp && FacebookSdk.IsInitialized)
                    AppEventsLogger.NewLogger(ParentActivity).LogEvent("Completed_Registration");

                SocialLoginHelper.GetAccountsPermissionCompatAsync(ParentActivity, SocialLoginHelper.REQUEST_GOOGLE_ACCOUNTS);
            }
        }

        void _countryBackButton_Click(object sender, EventArgs e)
        {
            _popupCountryWindow.ShowAsDropDown(_countryBackButton);
        }

        void _close_Click(object sender, EventArgs e)
        {
            var activity = ParentActivity as HomeView;
            activity.HideSoftKeyboard();
            ParentActivity.OnBackPressed();
        }

        void _downArrow_Click(object sender, EventArgs e)
        {
            InverseSignAnimation();

            var activity = ParentActivity as HomeView;
            activity.HideSoftKeyboard();
        }

        public SpannableStringBuilder AddClickablePart(string str)
        {
            SpannableStringBuilder ssb = new SpannableStringBuilder(str);

            // The clickable part starts two characters after the first '.', skipping the period
            // and the space after it, and runs to the end of the string. Example: "Read this.
            // Terms apply" has its first '.' at 9, so the span covers 11 to 22, "Terms apply". If
            // the text has no '.', IndexOf gives -1 and the span starts at 1.
            int firstBreakLineLocation = str.IndexOf('.');
            firstBreakLineLocation += 2;
            int l2 = str.Length;

            // A new span is created each time, and OnDestroyView only unhooks the span that was
            // created last.
            clickableSpan = new MyClickableSpan();

            clickableSpan.Click += ClickableSpan_Click;

            ssb.SetSpan(clickableSpan, firstBreakLineLocation, l2, SpanTypes.ExclusiveExclusive);

            return ssb;
        }

        void ClickableSpan_Click(View obj)
        {
            var activity = ParentActivity as HomeView;
            activity.HideSoftKeyboard();
            ViewModel.BaseGoToTermsAndConditionCommand.Execute();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // A social flow continues only when exactly one permission came back and it was
            // granted. The request code then chooses the provider.
            if (grantResults.Length == 1 && grantResults[0] == Permission.Granted)
            {
                if (requestCode == SocialLoginHelper.REQUEST_GOOGLE_ACCOUNTS)
                {
                    Intent signInIntent = Auth.GoogleSignInApi.GetSignInIntent(SocialLoginHelper.gplusHelper._googleApiClient);
                    ParentActivity.StartActivityForResult(signInIntent, GooglePlusHelper.REQUEST_CODE_RESOLUTION_SIGNIN);
                }
                else if (requestCode == SocialLoginHelper.REQUEST_FACEBOOK_ACCOUNTS)
                {
                    SocialLoginHelper.GetFacebookAccountAsync();
                }
                else if (requestCode == SocialLoginHelper.REQUEST_LINKEDIN_ACCOUNTS)
                {
                    SocialLoginHelper.GetLinkedinAccountAsync();
                }
            }
        }

        public void DismissCountryPopUp()
        {
            _popupCountryWindow.Dismiss();
        }

        public void CustomizeCountryAndFlagButton()
        {
            _flagResourceId = Resources.GetIdentifier(Settings.CurrentCountry, "drawable", ParentActivity.PackageName);
            _countryAndFlags.Text = Settings.CurrentCountryName;

            // GetIdentifier returns 0 when there is no drawable named after the current country,
            // and then the button keeps no flag.
            if (!((_flagResourceId == 0)))
            {
                _countryAndFlags.SetCompoundDrawablesRelativeWithIntrinsicBounds(ContextCompat.GetDrawable(ParentActivity, _flagResourceId), null, null, null);
            }
        }

        public bool IsShowing()
        {
            return _popupCountryWindow.IsShowing;
        }

        public void OnApiError(LIApiError p0)
        {
            var activity = ParentActivity as HomeView;
            activity.DismissAndHUD();

            AlertDialogHelper.BuildDialog(
                    ParentActivity,
                    ErrorMessage.AlertType.Error,
                    ((HomeView)ParentActivity).ViewModel.TextSource.GetText("SocialErrorMessageTitle"),
                    ((HomeView)ParentActivity).ViewModel.IsSignUp ? ((HomeView)ParentActivity).ViewModel.TextSource.GetText("LinkedInSignUpAlert") : ((HomeView)ParentActivity).ViewModel.TextSource.GetText("LinkedinSignInAlert")
            );
        }

        public void OnApiSuccess(ApiResponse p0)
        {
            var signUpObject = new SignUpObjectView();

            var person = JsonConvert.DeserializeObject<Person>(p0.ResponseDataAsString);

            // The name is set only when both the first and the last name are present.
            if (person.firstName != null && person.lastName != null) { signUpObject.Name = person.firstName + " " + person.lastName; }
            if (person.pictureUrl != null) { signUpObject.PhotoUrl = person.pictureUrl; }
            if (person.emailAddress != null) { signUpObject.Email = person.emailAddress; }

            ViewModel.DoSignUpCommandWithLinkedin.Execute(signUpObject);
        }

        public void OnCompleted(JSONObject p0, GraphResponse p1)
        {
            if (p1.JSONObject == null) return;
            var signUpObject = new SignUpObjectView();

            if (p1.JSONObject.Has("first_name")) { signUpObject.Name = (string)p1.JSONObject.Get("first_name"); }
            if (p1.JSONObject.Has("last_name")) { signUpObject.Surname = (string)p1.JSONObject.Get("last_name"); }
            if (p1.JSONObject.Has("email")) { signUpObject.Email = (string)p1.JSONObject.Get("email"); }
            // Reads picture.data.url from the Graph response. The casts assume this nested shape.
            if (p1.JSONObject.Has("picture")) { signUpObject.PhotoUrl = (string)((JSONObject)((JSONObject)p1.JSONObject.Get("picture")).Get("data")).Get("url"); }

            ViewModel.DoSignUpCommandWithFacebook.Execute(signUpObject);
        }

        public bool ShowConnectionDialog()
        {
            bool isDisconnected = false;

            // This counts as offline only when the view model says so and the root layout exists,
            // because the snackbar is attached to that layout.
            if (ViewModel.IsDisconnected && layout != null)
            {
                AlertDialogHelper.BuildSnackBarConnectivity(layout, ViewModel.TextSource.GetText("NetworkError"), true);
                isDisconnected = true;
            }
            return isDisconnected;
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Shows the offline snackbar as soon as the view model reports a change in
            // connectivity.
            if (e.PropertyName.Equals("IsDisconnected"))
                ShowConnectionDialog();
        }

        /// <summary>
        /// A span that sends its clicks to an event and draws its text in bold black.
        /// </summary>
        private class MyClickableSpan : ClickableSpan
        {
            public Action<View> Click;

            public override void OnClick(View widget)
            {
                // With no handler attached, a click does nothing.
                if (Click != null)
                    Click(widget);
            }

            public override void UpdateDrawState(TextPaint ds)
            {
                base.UpdateDrawState(ds);
                ds.SetTypeface(Android.Graphics.Typeface.DefaultBold);
                ds.Color = Android.Graphics.Color.Black;
            }
        }
    }
}
