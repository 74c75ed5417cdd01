/*
 * Hosts the app's MvvmCross fragments in one portrait activity and takes in deep links and
 * push-notification intents. ShowFragment, CloseFragment and OnBeforeFragmentChanging change
 * back-stack handling and animations for particular view models, and mAllowCommit tracks whether
 * fragment transactions may still be committed. Launch and later intents both go through
 * OnNewIntent, which stores the link's scheme and path and reports the link to Firebase App
 * Indexing. Since this activity listens to that task, OnSuccess then picks a home tab or calls the
 * routing command from substrings of APP_URI, and OnStop ends a Firebase user action for the same
 * link. Intents with action "RecentSearches" set FromNotificationFlag, which skips the background
 * GCM registration check otherwise started in OnCreate.
 */
using System;
using System.Linq;
using Android.App;
using Android.Gms.Common;
using Android.Gms.Tasks;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidHUD;
using Firebase.AppIndexing;
using Firebase.AppIndexing.Builders;
using Gcm.Client;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Helpers;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Caching;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Platform;
using Android.Content;
using Android.Content.PM;
using VALLAREN.UI.Droid.Views.Fragments;
using Android.Runtime;

namespace VALLAREN.UI.Droid.Views
{
    // Deep links reach this activity three ways: the notification-preferences host under two
    // schemes, verified http/https links on the country hosts with the listed path prefixes, and
    // the custom "landerex" scheme whose host is the section name.
    [Activity(Name = "jr.ui.droid.views.HomeView", Label = "Landerex", LaunchMode = LaunchMode.SingleTask, ScreenOrientation = ScreenOrientation.Portrait)]
    [MetaData("android.support.PARENT_ACTIVITY", Value ="VALLAREN.UI.Droid.Views.HomeView")
	, IntentFilter(new[] { Android.Content.Intent.ActionView },
                    Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
                    DataSchemes = new[] { "LOCALYTICS_APP_KEY", "landerex" },
                    DataHost = "notificationpreferences")
    , IntentFilter(new[] { Android.Content.Intent.ActionView },
                    AutoVerify = true,
                    Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
                    DataSchemes = new[] { "http", "https" },
                    DataHosts = new[] { "ar.landerex.example", "au.landerex.example", "at.landerex.example", "be.landerex.example", "br.landerex.example",
                        "ca.landerex.example", "cl.landerex.example","co.landerex.example","fr.landerex.example", "de.landerex.example", "ie.landerex.example",
                        "in.landerex.example","it.landerex.example", "mx.landerex.example", "nl.landerex.example", "ru.landerex.example",
                        "sg.landerex.example", "es.landerex.example", "za.landerex.example", "se.landerex.example", "ch.landerex.example",  "ae.landerex.example", "uk.landerex.example",
                        "us.landerex.example", "ke.landerex.example" },
                    DataPathPrefixes = new[] { "/adverts", "/confirmation", "/mysearches","/favouritejob", "/profile","/signup" ,"/signin",
                        "opennotificationpreferences","/resetpassword","/home"})
    , IntentFilter(new[] { Android.Content.Intent.ActionView },
                    Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
                    DataScheme = "landerex",
                    DataHosts = new[] { "adverts", "confirmation", "mysearches","favouritejob", "profile","signup" ,"signin",
                        "resetpassword"})]
    internal class HomeView : MvxCachingFragmentCompatActivity<MainViewModel>, IOnSuccessListener, IOnFailureListener
    {
        // Root view of the content frame, set in OnCreate after the layout is inflated.
        public View ParentLayout;
        private const string URI_PLAYSTORE = "market://details?id=com.landerex";
        public ImageView holidaySeasonImage { get; set; }

        // True from OnCreate and OnResumeFragments until OnSaveInstanceState; AllowFragmentCommit
        // exposes it so callers can avoid committing fragment transactions after state is saved,
        // which Android rejects.
        private bool mAllowCommit;

        // Set true when a view intent with a link path reaches OnNewIntent; nothing in this class
        // sets it back to false.
        public bool IsFromExtrenalIntent = false;
        // True while the activity's Intent has action "RecentSearches"; OnCreate reads it to skip
        // notification registration.
        public bool FromNotificationFlag = false;
        public bool FromNotificationEventTrackedFlag = false;
        private string urlParameters;

        // Scheme with a trailing colon, taken from the last deep link; together with path it
        // rebuilds the full link.
        private string scheme;
        // Non-null only after a deep link with a path has arrived; OnStop uses it to decide
        // whether to end the Firebase user action.
        private string path;
        // Full link rebuilt from scheme and path; OnSuccess matches its substrings to choose where
        // to go.
        private string APP_URI;
        // Request code that OnRequestPermissionsResult compares against to recognise the location
        // permission answer.
        static int REQUEST_LOCATION_PERMISSION = 101;

        protected override void ShowFragment(string tag, int contentId, Bundle bundle, bool forceAddToBackStack = false,
            bool forceReplaceFragment = false)
        {
            // Advert list, filter and sign-in screens always replace the current fragment and go
            // on the back stack, whatever the caller passed.
            if (
                tag == typeof (AdvertListViewModel).FullName ||
                tag == typeof (FilterViewModel).FullName ||
                tag == typeof (BaseSignViewModel).FullName)
            {
                forceReplaceFragment = true;
                forceAddToBackStack = true;
                // A navigation request whose serialized text contains "ClearStack" for the advert
                // list pops an advert list that is already on screen, so the new list takes its
                // place rather than stacking on top of it.
                if (bundle.ContainsKey("__mvxViewModelRequest") && bundle.GetString("__mvxViewModelRequest").Contains("ClearStack") && tag == typeof(AdvertListViewModel).FullName)
                {
                    //show a HUD loader to separate the clear stack pop from the loader of filter view model.
                    ShowAndHUD();
                    var ft = SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
                    if (ft is AdvertListView)
                        SupportFragmentManager.PopBackStackImmediate();
                }
            }
            // The home view model is also forced to replace the current fragment and be added to
            // the back stack.
            if (tag == typeof(HomeViewModel).FullName)
            {
                forceReplaceFragment = true;
                forceAddToBackStack = true;
            }
            base.ShowFragment(tag, contentId, bundle, forceAddToBackStack, forceReplaceFragment);
        }
        protected override void CloseFragment(string tag, int contentId)
        {
            // The base close runs first; for forgot-password and advert-list tags one more
            // back-stack entry is then popped at once.
            base.CloseFragment(tag, contentId);
            if (tag == typeof(ForgotPasswordViewModel).FullName || tag == typeof(AdvertListViewModel).FullName)
            {
                SupportFragmentManager.PopBackStackImmediate();
            }
        }

        public override void OnBeforeFragmentChanging(IMvxCachedFragmentInfo fragmentInfo, Android.Support.V4.App.FragmentTransaction transaction)
        {
            // SetCustomAnimations takes enter, exit, pop-enter and pop-exit animations in that
            // order; password screens fade in and slide out to the right when popped.
            if (fragmentInfo.Tag == typeof(ForgotPasswordViewModel).FullName || fragmentInfo.Tag == typeof(ChoosePasswordViewModel).FullName)
            {
                transaction.SetCustomAnimations(Resource.Animation.anim_fade_in_photo, Resource.Animation.anim_fade_out_photo, Resource.Animation.anim_slide_from_right, Resource.Animation.anim_slide_to_right);
            }
            else if (fragmentInfo.Tag == typeof(BaseSignViewModel).FullName || fragmentInfo.Tag == typeof(ConfirmationViewModel).FullName || fragmentInfo.Tag == typeof(TermsAndConditionViewModel).FullName)
            {
                transaction.SetCustomAnimations(Resource.Animation.anim_slide_from_bottom, Resource.Animation.anim_slide_to_top, Resource.Animation.anim_slide_from_bottom, Resource.Animation.anim_fade_out_photo);
            }
            base.OnBeforeFragmentChanging(fragmentInfo, transaction);
        }

        protected override void OnResumeFragments()
        {
            // Fragment state is restored by now, so commits are allowed again.
            mAllowCommit = true;
            base.OnResumeFragments();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Cleared before the base saves state, so any commit check made after this point sees
            // false.
            mAllowCommit = false;
            base.OnSaveInstanceState(outState);
        }

        public bool AllowFragmentCommit()
        {
            return mAllowCommit;
        }
        
        void AndroidEnvironmentUnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            // Subscribed in OnCreate and removed in OnDestroy; it only passes the exception
            // message to LogMsg and does not mark the exception handled.
            LogMsg(e.Exception.Message);
        }
        
        protected override void OnStart()
        {
            base.OnStart();
            
        }

        protected override void OnStop()
        {
            // Paired with OnResume, which sets the same preference to true.
            PreferencesManager.setPreferenceByKey(this, "isInForeground", false);
            base.OnStop();
            
            // Only after a deep link: the same URI that was indexed is rebuilt and the
            // "AdvertList" view action is ended, with this activity listening for the result.
            if (path != null)
            {
                var appUri = Android.Net.Uri.Parse(this.scheme + path);
                var deepLink = appUri.BuildUpon().Build();
                this.APP_URI = deepLink.ToString();
                
                var task = FirebaseUserActions.Instance.End(Actions.NewView("AdvertList", APP_URI));
                task.AddOnSuccessListener(this, this);
                task.AddOnFailureListener(this, this);
                this.APP_URI = string.Empty;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Registered before the layout is set, so exceptions raised during the rest of
            // creation also reach the handler.
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironmentUnhandledExceptionRaiser;
            mAllowCommit = true;
            SupportRequestWindowFeature((int)WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.HomeView);

            // Must run before the connectivity check below, because FromNotificationFlag decides
            // whether registration starts.
            CheckIfComingFromPushNotification();

            ParentLayout = FindViewById(Resource.Id.content_frame).RootView;

            // The return value is not kept.
            AppUtils.GetUniqueDeviceId(this);

            // GCM registration is checked only on a normal launch with a connection available; a
            // launch from a "RecentSearches" notification skips it.
            if (!FromNotificationFlag && ((JRDroidApplication)Application).IsConnectionAvailable)
            {
                InitializeNotificationSystem();
            }
            
            SocialLoginHelper.InitializeGoogle();
            
            // A launch that carries a notification action or a link path goes through OnNewIntent,
            // the same path later intents take; the loader is shown first so the screen is covered
            // while routing runs.
            if (Intent.Action == "RecentSearches" || Intent.Data?.Path != null)
            {				
                ShowAndHUD();
                OnNewIntent(Intent);
            }
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
            LogMsg(result.ErrorMessage);
        }

        protected override void OnResume()
        {
            base.OnResume();
            PreferencesManager.setPreferenceByKey(this, "isInForeground", true);
            PreferencesManager.setPreferenceByKey(this, "isLocationSetted", false);
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            AndroidEnvironment.UnhandledExceptionRaiser -= AndroidEnvironmentUnhandledExceptionRaiser;
            base.OnDestroy();
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Only the first Back event is handled here and consumed by returning true; repeat
            // events from a held key go to the base handler.
            if (keyCode == Keycode.Back && e.RepeatCount == 0)
            {
                OnBackPressed();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }
        
        public override void OnBackPressed()
        {
            var ft = SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
            // On the advert list, Back first prepares what will be shown under it and then still
            // pops through the base handler.
            if (ft is AdvertListView)
            {
                // With two fragments or fewer in the manager the list is treated as having no home
                // screen below it, so home is navigated to before popping; navigation errors are
                // traced and not rethrown.
                if (SupportFragmentManager.Fragments.Count() <= 2)
                {
                    try
                    {
                        Mvx.Resolve<IMvxNavigationService>().Navigate<HomeViewModel>();
                    }
                    catch (System.Exception e)
                    {
                        Mvx.TaggedTrace(GetType().Name, $"Linking HomeView OnBackPressed Exception :" + e.ToString());
                        Mvx.TaggedTrace(GetType().Name, $"Linking HomeView OnBackPressed InnerException :" + e.InnerException?.ToString());
                    }
                }
                else
                {
                    // The reload is started but not awaited, so the pop below runs at once.
                    ViewModel.ReloadRecentSearchesCommand.ExecuteAsync();
                }

                base.OnBackPressed();
                return;
            }
            else
            {
                // On the home fragment Back shows an exit confirmation and does not pop or finish
                // the activity.
                if (ft is HomeFragment)
                {
                    AlertDialogHelper.CreateExitDialog(this, ViewModel.TextSource.GetText("AppExit"));
                    return;
                }
            }

            base.OnBackPressed();
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            // A null result still gets a fresh Intent so the "social" extra can be added and the
            // fragment always receives non-null data.
            if (data == null)
            {
                data = new Intent();
            }
            // The extra tells the fragment which sign-in provider answered: Google by request
            // code, LinkedIn by the result action, and any other result is labelled "facebook".
            if (requestCode == GooglePlusHelper.REQUEST_CODE_RESOLUTION_SIGNIN)
            {
                data.PutExtra("social", "google");
            }
            else if (data.Action == "com.linkedin.thirdparty.authorize.RESULT_ACTION")
            {
                data.PutExtra("social", "linkedin");
            }
            else
            {
                data.PutExtra("social", "facebook");
            }
           
            // The result goes only to the fragment currently in the content frame, not to any
            // other fragments.
            SupportFragmentManager.FindFragmentById(Resource.Id.content_frame).OnActivityResult(requestCode, (int)resultCode, data);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // A location permission answer turns on Localytics location monitoring whatever
            // grantResults contain, and is not passed on.
            if (REQUEST_LOCATION_PERMISSION.Equals(requestCode))
            {
                BrameFen.Android.Localytics.SetLocationMonitoringEnabled(true);
                return;
            }

            // Any other request with exactly one granted permission goes to the current content
            // fragment; other cases go to the base class.
            if (grantResults.Length == 1 && grantResults[0] == Permission.Granted)
            {
                SupportFragmentManager.FindFragmentById(Resource.Id.content_frame).OnRequestPermissionsResult(requestCode, permissions, grantResults);
                return;
            }

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            Mvx.TaggedTrace(GetType().Name, $"Linking enter OnnewIntent");
            BrameFen.Android.Localytics.OnNewIntent(this, intent);
            // Reset before the check so a link intent cannot keep an earlier notification state.
            FromNotificationFlag = false;
            CheckIfComingFromPushNotification();

            // A link whose authority is "notificationpreferences" opens the system notification
            // settings for this app on API 21 and later; on older versions nothing happens.
            if (intent.Data != null && "notificationpreferences".Equals(intent.Data.Authority))
            {
                Mvx.TaggedTrace(GetType().Name, $"Linking enter OnnewIntent notificationpreferences");
                if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                {
                    Intent mIntent = new Intent();
                    mIntent.SetAction("android.settings.APP_NOTIFICATION_SETTINGS");
                    // The settings screen reads the package and uid from these extras to know
                    // which app to show.
                    mIntent.PutExtra("app_package", this.PackageName);
                    mIntent.PutExtra("app_uid", this.ApplicationInfo.Uid);
                    this.StartActivity(mIntent);
                }
            }
            else if (intent.Data != null && intent.Data.Path != null
                                         && Android.Content.Intent.ActionView.Equals(intent.Action))
            {
                // A view intent carrying a path is handled as a content link and indexed; routing
                // waits for the indexing task to succeed.
                Mvx.TaggedTrace(GetType().Name, $"Linking enter OnnewIntent email");
                // The scheme plus the encoded scheme-specific part rebuilds the whole link, e.g.
                // "https:" + "//uk.landerex.example/adverts?q=x".
                this.scheme = intent.Scheme + ":";
                this.path = intent.Data.EncodedSchemeSpecificPart;

                this.IsFromExtrenalIntent = true;

                // retrieve URL for Indexing
                var appUri = Android.Net.Uri.Parse(this.scheme + path);
                var deepLink = appUri.BuildUpon().Build();
                this.APP_URI = deepLink.ToString();

                // Call the App Indexing API
                Indexable advertListToIndex = new IndexableBuilder()
                         .SetName("AdvertList")
                         .SetUrl(this.APP_URI)
                         .Build();

                // OnSuccess and OnFailure on this activity receive the result; a failure is only
                // logged, so no routing happens.
                var task = FirebaseAppIndex.Instance.Update(advertListToIndex);
                task.AddOnSuccessListener(this, this);
                task.AddOnFailureListener(this, this);
            }
            else if (intent.Action == "RecentSearches") {
                // Go to homefragment MySearches TAB
                Mvx.TaggedTrace(GetType().Name, $"Linking enter OnnewIntent notification");

                // If home is already visible, only its tab changes; otherwise home is opened with
                // "mysearches" as its parameter.
                Android.Support.V4.App.Fragment ft = this.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
                if (ft != null && ft is HomeFragment && ft.IsVisible) {
                    ((HomeFragment)ft).ViewModel.NumberPage = (int)HomeFragment.NavigationTab.RecentSearches;
                }
                else
                {
                    Mvx.TaggedTrace(GetType().Name, $"Linking enter OnnewIntent notification HomeFragment is not visible!");
                    IMvxNavigationService service = Mvx.Resolve<IMvxNavigationService>();
                    if (service != null)
                    {
                        service.Navigate<HomeViewModel, string>("mysearches");
                    }
                }

                // An optional "statements" extra is passed on to the job-opportunity command.
                string statements = intent.Extras.GetString("statements");
                if (statements != null)
                {
                    ViewModel.JobOpportunityCommand.Execute(statements);
                }
            } else if (string.IsNullOrEmpty(Settings.CurrentCountry))
            {
                ViewModel.BaseGoToSignUpCommand.Execute();
                Finish();
            }
        }

        private void CheckIfComingFromPushNotification()
        {
            LogMsg("CheckIfComingFromPushNotification");
            // Reads the activity's Intent property rather than an intent argument, and clears the
            // tracked-event flag only when the action is not "RecentSearches".
            if (this.Intent != null && this.Intent.Action != null 
                && this.Intent.Action == "RecentSearches")
            {
                FromNotificationFlag = true;
            }
            else
            {
                FromNotificationFlag = false;
                FromNotificationEventTrackedFlag = false;
            }
        }

        private void InitializeNotificationSystem()
        {
            LogMsg("InitializeNotificationSystem");
            // The installed version name is passed to the background task, which compares it with
            // the version stored at the last registration.
            new InitializeNotificationSystemThread(this).Execute(Android.App.Application.Context.PackageManager
                .GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionName.ToString());
        }

        // Runs the GCM device and manifest checks and any needed registration on a background
        // thread; exceptions are caught and logged, so the task always returns true.
        private class InitializeNotificationSystemThread : BaseAsyncThread
        {
            readonly Context _context;

            public InitializeNotificationSystemThread(Context context)
            {
                _context = context;
            }

            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                LogMsg("DoInBackground: InitializeNotificationSystem");
                LogCurrentThreadName();
				
                try
                {
                    // The only parameter is the version name passed by
                    // InitializeNotificationSystem.
                    var appVersionName = @params[0].ToString();
                    LogMsg("DoInBackground: InitializeNotificationSystem, currentAppVersion: " + appVersionName);

                    GcmClient.CheckDevice(_context);
                    GcmClient.CheckManifest(_context);

                    if (IsRegistrationNeeded(appVersionName))
                    {
                        LogMsg("InitializeNotificationSystem, Register to GCM");
                        // The server-registered flag is cleared before registering again.
                        GcmClient.SetRegisteredOnServer(_context, false);
                        GcmClient.Register(_context, "YOUR_GCM_SENDER_ID");
                    }
                    else
                    {
                        LogMsg("InitializeNotificationSystem, GCM already register");
                    }
                }
                catch (System.InvalidOperationException ioe)
                {
                    LogErr("System.InvalidOperationException occurred during gcm registration, e: " + ioe.Message);
                }
                catch (Java.Lang.Exception ex)
                {
                    LogErr("Exception occurred during gcm registration, e: " + ex.Message);
                }
				
                return true;
            }

            /// <summary>
            /// Based by suggestion
            /// http://stackoverflow.com/questions/19472163/android-gcm-checkdevice-and-checkmanifest-results-in-error
            /// </summary>
            /// <returns><c>true</c> when the app is not registered on the server or its version changed, so it must register again.</returns>
            /// <param name="currentAppVersion">Current app version.</param>
            private bool IsRegistrationNeeded(string currentAppVersion)
            {
                // The registration ids are read only for logging; the result depends on the
                // server-registered flag and the stored version.
                var regId = GcmClient.GetRegistrationId(_context);
                LogMsg("InitializeNotificationSystem, regId: " + regId);

                var storedRegId = PreferencesManager.getStringPreferenceByKey(_context, "pref.gcm.regid", "");
                LogMsg("InitializeNotificationSystem, storedRegid: " + storedRegId);

                var storedRegIdAppVersion = PreferencesManager.getStringPreferenceByKey(_context,
                    "pref.gcm.regid.app.version", "");

                LogMsg("InitializeNotificationSystem, storedRegIdAppVersion: " + storedRegIdAppVersion);

                // An empty stored version counts as new; for example, a stored "1.2" against a
                // current "1.3" also gives true.
                var newVersion = string.IsNullOrEmpty(storedRegIdAppVersion) || storedRegIdAppVersion != currentAppVersion;

                return !GcmClient.IsRegisteredOnServer(_context) || newVersion;
            }
        }

        protected void LogMsg(string msg)
        {
        }

        protected void LogWarn(string msg)
        {
        }

        public void ShowAndHUD()
        {
            try
            {
                // Shows a modal loader on a black mask that closes by itself after five seconds;
                // cancelling it dismisses it at once.
                AndHUD.Shared.Show(this, null, -1, MaskType.Black, TimeSpan.FromSeconds(5), cancelCallback: () => AndHUD.Shared.Dismiss(this));
            }
            catch (Java.Lang.Exception ex)
            {
                LogMsg("some exception during loader show, ex: " + ex.Message);
            }
        }

        public void DismissAndHUD()
        {
            try
            {
                // Java exceptions from showing or dismissing the loader are caught and passed to
                // LogMsg.
                AndHUD.Shared.Dismiss(null);
            }
            catch (Java.Lang.Exception ex)
            {
                LogMsg("some exception during loader dismiss, ex: " + ex.Message);
            }
        }

        public void HideSoftKeyboard()
        {
            View view = this.CurrentFocus;
            // With nothing focused there is no window token to hide the keyboard from, so it
            // returns.
            if (view == null)
                return;
            var imm = (InputMethodManager)GetSystemService(Activity.InputMethodService);
            imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
        }

        public void ShowSoftKeyboard(EditText editText, int delay = 200)
        {
            // Runs after delay milliseconds, 200 by default; a null editText is replaced by the
            // focused view at that time.
            new Handler().PostDelayed(() =>
            {
                editText = editText ?? (EditText)CurrentFocus;
                if (editText != null)
                {
                    // Focus is cleared first so RequestFocus gains focus anew even on a field that
                    // already had it.
                    if (editText.HasFocus)
                    {
                        editText.ClearFocus();
                    }

                    editText.RequestFocus();
                    var imm = (InputMethodManager)GetSystemService(InputMethodService);
                    imm.ShowSoftInput(editText, ShowFlags.Implicit);
                }

            }, delay);
        }

        // Sections are chosen by substrings of the link, and several can match; "home" and
        // "profile" tabs are numbers 0 and 3, while "adverts", "confirmation", password-reset,
        // sign-up and sign-in links go to the router.
        public void OnSuccess(Java.Lang.Object result)
        {
            if (APP_URI.Contains("profile"))
            {
                Android.Support.V4.App.Fragment ft = this.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
                if (ft != null && ft is HomeFragment)
                {
                    ((HomeFragment)ft).ViewModel.NumberPage = (int)HomeFragment.NavigationTab.Profile;
                }
            }
            if (APP_URI.Contains("home"))
            {
                Android.Support.V4.App.Fragment ft = this.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
                if (ft != null && ft is HomeFragment)
                {
                    ((HomeFragment)ft).ViewModel.NumberPage = (int)HomeFragment.NavigationTab.Search;
                }
            }
            if (APP_URI.Contains("mysearches"))
            {
                Android.Support.V4.App.Fragment ft = this.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
                if (ft != null && ft is HomeFragment)
                {
                    ((HomeFragment)ft).ViewModel.NumberPage = (int)HomeFragment.NavigationTab.RecentSearches;
                }
            }
            if (APP_URI.Contains("favouritejob"))
            {
                Android.Support.V4.App.Fragment ft = this.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
                if (ft != null && ft is HomeFragment)
                {
                    ((HomeFragment)ft).ViewModel.NumberPage = (int)HomeFragment.NavigationTab.Favourite;
                }
            }
            // Advert links are handed to the view model's routing command with the full link.
            if (APP_URI.Contains("adverts"))
            {
                Mvx.TaggedTrace(GetType().Name, $"Linking HomeView ONSUCCESS");
                ViewModel.ExternalCallRoutingCommand.Execute(APP_URI);
            }
            //Password Reset token URL
            if (APP_URI.Contains("confirmation") || APP_URI.Contains("resetpassword") || APP_URI.Contains("signup") || APP_URI.Contains("signin"))
            {
                ViewModel.ExternalCallRoutingCommand.Execute(APP_URI);
            }
        }

        public void OnFailure(Java.Lang.Exception e)
        {
            // Failures of the indexing and user-action tasks are only logged.
            Android.Util.Log.Error(GetType().Name, e.Message);
        }
    }
}
