using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.Gms.Ads.Formats;
using Android.Gms.Auth.Api;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.CustomTabs;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using Com.Linkedin.Platform.Errors;
using Com.Linkedin.Platform.Listeners;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Adapter;
using VALLAREN.UI.Droid.Controls;
using VALLAREN.UI.Droid.Helpers;
using VALLAREN.UI.Droid.Receivers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
using MvvmCross.Platform;
using Newtonsoft.Json;
using Org.Json;
using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;

using AlertDialog = Android.App.AlertDialog;
using Android.Support.V7.Widget;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    /// <summary>
    /// Hosts the search-results list for both MainViewModel and AdvertListActivityViewModel. It
    /// mixes adverts with native and banner ads, switches the toolbar between a title and a
    /// two-field search form, and opens adverts in a Custom Tab.
    /// </summary>
    [Register("jr.ui.droid.views.fragments.AdvertListView")]
    [MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [MvxFragment(
        typeof(AdvertListActivityViewModel), Resource.Id.coordinator_layout, true
    )]
    public class AdvertListView :
        BaseFragment<AdvertListViewModel>,
        IApiListener,
        GraphRequest.IGraphJSONObjectCallback,
        CustomTabActivityHelper.ICustomTabFallback
    {
        private const String TAG = "AdvertListView";

        MvxRecyclerView recentSearchesList;
        MvxRecyclerView locationSearchesList;
        MvxRecyclerView listView;
        public AdvertListAdapter adapter { get; set; }
        SearchesListAdapter _adapterSearch;
        SearchesLocationListAdapter _adapterLocation;
        private Android.Support.V7.Widget.Toolbar toolbar { get; set; }
        Android.Support.V7.Widget.LinearLayoutManager linearLayoutManager;
        public bool IsActionBarEditTextIsExpanded = false;
        LinearLayout ContainerFrame;
        TextView ActionBarEditText;
        ClearableEditText what_search;
        ClearableEditText where_search;
        public string socialLogin { get; set; }
        CustomTabsIntent CustomTabsIntent;
        CustomTabsIntent.Builder builder;
        private CustomTabActivityHelper CustomTabActivityHelper;
        const String ACTION_CUSTOM_TABS_CONNECTION = "android.support.customtabs.action.CustomTabsService";
        bool returnFromChromeTabs;
        AdvertRecyclerViewOnScrollListener onScrollListener;
        AppBarLayout AppBarLayout;
        Android.Animation.StateListAnimator RemoveElevation;
        Android.Animation.StateListAnimator AddElevation;
        RelativeLayout OpacityContainer;
        bool IsFilterEnabled = true;
        bool IsAdsError = false;
        AdvertObjectView AdvertSelected;

        public override View OnCreateView(
            LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState
        )
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            CustomTabActivityHelper = new CustomTabActivityHelper();
            // Unsubscribed in OnDestroyView, which keeps this fragment from being held by the view
            // model after its view is gone.
            ViewModel.PropertyChanged += HandlePropertyChanged;
            IsAdsError = false;
            Mvx.GetSingleton<ILocalyticsApi>().TagScreen(Tag, false);
            this.HasOptionsMenu = true;
            AppBarLayout = view.FindViewById<Android.Support.Design.Widget.AppBarLayout>(Resource.Id.appbar_layout);
            // StateListAnimator exists only from Lollipop on. SearchMode and InverseSearchMode use
            // the same guard, so these animators are only read when they were built.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) {
                RemoveElevation = new Android.Animation.StateListAnimator();
                AddElevation = new Android.Animation.StateListAnimator();
                RemoveElevation.AddState(
                    new int[] {}, 
                    Android.Animation.ObjectAnimator.OfFloat(view, "elevation", 0f)
                );
                AddElevation.AddState(
                    new int[] {}, 
                    Android.Animation.ObjectAnimator.OfFloat(view, "elevation", 8f)
                );
            }

            toolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            ContainerFrame = view.FindViewById<LinearLayout>(Resource.Id.container_frame);
            OpacityContainer = view.FindViewById<RelativeLayout>(Resource.Id.opacity_container);

            listView = view.FindViewById<MvxRecyclerView>(Resource.Id.lstJobs);
            listView.HasFixedSize = true;
            linearLayoutManager = new Android.Support.V7.Widget.LinearLayoutManager(ParentActivity);
            listView.SetLayoutManager(linearLayoutManager);
            adapter = new AdvertListAdapter(ParentActivity, ViewModel, BindingContext);
            adapter.ItemClickListener += OnItemClick;
            adapter.ItemSaveListener += OnItemSave;
            adapter.FacebookListener += OnFacebookLogin;
            adapter.GoogleListener += OnGoogleLogin;
            adapter.EmailListener += OnEmailLogin;
            listView.Adapter = adapter;
            listView.ItemTemplateSelector = new AdvertListAdapter.MultiAdvertItemTemplateModelTemplateSelector(adapter);
            listView.AddItemDecoration(new FavouriteItemLineDecorator());
            listView.ItemsSource = ViewModel.AdvertMultiTemplateList;
            onScrollListener = new AdvertRecyclerViewOnScrollListener(linearLayoutManager, adapter);
            onScrollListener.LoadMoreEvent += HandleLoadMoreEvent;
            listView.AddOnScrollListener(onScrollListener);
            // Ad listeners add loaded ads into the adapter, so this call has to come after the
            // adapter is created and attached.
            RefreshAd(true, true, true);

            recentSearchesList = (MvxRecyclerView)view.FindViewById(Resource.Id.rvRecentSearches);
            locationSearchesList = (MvxRecyclerView)view.FindViewById(Resource.Id.rvAutoCompleteLocations);

            where_search = view.FindViewById<ClearableEditText>(Resource.Id.where_Search);
            if (!String.IsNullOrEmpty(ViewModel.SearchWhereTerm))
            {
                where_search.Text = BaseFragment.UppercaseFirst(ViewModel.SearchWhereTerm);
            }

            var searchesLayoutManager = new Android.Support.V7.Widget.LinearLayoutManager(ParentActivity);
            var locationLayoutManager = new Android.Support.V7.Widget.LinearLayoutManager(ParentActivity);
            recentSearchesList.SetLayoutManager(searchesLayoutManager);
            locationSearchesList.SetLayoutManager(locationLayoutManager);

            recentSearchesList.ItemsSource = ViewModel.ListSearchTerms;
            locationSearchesList.ItemsSource = ViewModel.ListLocations;

            _adapterSearch = new SearchesListAdapter(BindingContext, isPaddingLeft: true);
            _adapterLocation = new SearchesLocationListAdapter(BindingContext, isPaddingLeft: true);
            locationSearchesList.Adapter = _adapterLocation;

            _adapterSearch.ItemClickListener += OnSearchClick;
            _adapterLocation.ItemClickListener += OnLocationClickListener;

            recentSearchesList.Adapter = _adapterSearch;
            recentSearchesList.HasFixedSize = true;
            locationSearchesList.HasFixedSize = true;

            // SetActionBar assigns ActionBarEditText and what_search, and sets where_search's
            // hint. So where_search must be looked up first, and every handler subscription below
            // must come after this call.
            SetActionBar();

            ActionBarEditText.Touch += ActionBarEditText_Touch;
            what_search.Touch += What_Search_Touch;
            where_search.Touch += Where_Search_Touch;
            what_search.EditorAction += What_Search_EditorAction;
            where_search.EditorAction += Where_Search_EditorAction;
            what_search.FocusChange += What_Search_FocusChange;
            where_search.FocusChange += Where_Search_FocusChange;
            what_search.TextChanged += What_Search_TextChanged;
            where_search.TextChanged += Where_Search_TextChanged;

            // When the search opens with neither a "what" nor a "where" term, the screen starts in
            // search mode with the keyboard up instead of showing results.
            if (ViewModel.Parameters != null && String.IsNullOrEmpty(ViewModel.Parameters.What) && String.IsNullOrEmpty(ViewModel.Parameters.Where))
            {
                SearchMode();
                what_search.FocusableInTouchMode = true;
                what_search.RequestFocus();
                ((HomeView)ParentActivity).ShowSoftKeyboard(what_search, 200);
            }

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
        
            // Binding early lets the Custom Tab session be ready before an advert is tapped.
            CustomTabActivityHelper.BindCustomTabsService(ParentActivity);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            adapter.ItemClickListener -= OnItemClick;
            adapter.ItemSaveListener -= OnItemSave;
            adapter.FacebookListener -= OnFacebookLogin;
            adapter.GoogleListener -= OnGoogleLogin;
            adapter.EmailListener -= OnEmailLogin;

            _adapterSearch.ItemClickListener -= OnSearchClick;
            _adapterLocation.ItemClickListener -= OnLocationClickListener;

            ActionBarEditText.Touch -= ActionBarEditText_Touch;
            what_search.Touch -= What_Search_Touch;
            where_search.Touch -= Where_Search_Touch;
            what_search.EditorAction -= What_Search_EditorAction;
            where_search.EditorAction -= Where_Search_EditorAction;
            what_search.FocusChange -= What_Search_FocusChange;
            where_search.FocusChange -= Where_Search_FocusChange;
            what_search.TextChanged -= What_Search_TextChanged;
            where_search.TextChanged -= Where_Search_TextChanged;

            ViewModel.PropertyChanged -= HandlePropertyChanged;
            if (onScrollListener != null)
            {
                onScrollListener.LoadMoreEvent -= HandleLoadMoreEvent;
            }
            // Parameters must still be non-null here, or this unsubscribe throws.
            ViewModel.Parameters.PropertyChanged -= HandlePropertyTitleChanged;

            // Pairs with the bind in OnStart so the service connection is not leaked by the
            // activity.
            CustomTabActivityHelper.UnbindCustomTabsService(ParentActivity);
        }

        /// <summary>
        /// A new search from the form always resets the sort order to relevance before
        /// re-initialising the view model. The form is then closed.
        /// </summary>
        void ReloadAdvert()
        {
            var parameters = ViewModel.Parameters;
            parameters.SortBy = Filters.RELEVANCE.ToString();
            parameters.What = what_search.Text;
            parameters.Where = where_search.Text;
            ViewModel.Initialize(parameters);
            ActionBarEditText.TextFormatted = SetTitle();
            InverseSearchMode();
        }

        void ResetErrorInputTextImage()
        {
            what_search.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
            where_search.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.icon_location, 0, 0, 0);
        }

        void SetErrorInputImageText()
        {
            what_search.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.ic_error, 0);
            where_search.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.icon_location, 0, Resource.Drawable.where_error_icon, 0); 
        }

        public override void OnActivityResult(
            int requestCode, int resultCode, Intent data
        ) {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only results tagged with a "social" extra are routed, each to the SDK that matches
            // the lower-cased enum name.
            if (data != null && data.HasExtra("social"))
            {
                socialLogin = (String)data.Extras.Get("social");

                if (socialLogin == SocialLoginHelper.SocialLogin.Linkedin.ToString().ToLower())
                {
                        SocialLoginHelper.linkedinHelper._LISessionManager.OnActivityResult(
                            Activity, requestCode, resultCode, data
                        );
                }

                if (socialLogin == SocialLoginHelper.SocialLogin.Google.ToString().ToLower() &&
                    requestCode == GooglePlusHelper.REQUEST_CODE_RESOLUTION_SIGNIN)
                {
                    SocialLoginHelper.GetGoogleAccount();
                }

                if (socialLogin == SocialLoginHelper.SocialLogin.Facebook.ToString().ToLower())
                {
                    // Created lazily so the result can still be delivered if no login flow created
                    // a callback manager first.
                    if (SocialLoginHelper.facebookHelper.CallbackManeger == null)
                        SocialLoginHelper.facebookHelper.CallbackManeger = CallbackManagerFactory.Create();

                    SocialLoginHelper.facebookHelper.CallbackManeger.OnActivityResult(
                        (Int32)requestCode,
                        (Int32)resultCode,
                        data
                    );
                }
            }
        }

        public override void OnRequestPermissionsResult(
            int requestCode, string[] permissions, Permission[] grantResults
        ) {
            // Acts only when exactly one permission was asked for and granted. A denial or an
            // empty result does nothing.
            if (grantResults.Length == 1 && grantResults[0] == Permission.Granted)
            {
                if (requestCode == SocialLoginHelper.REQUEST_GOOGLE_ACCOUNTS)
                {
                    var intent = Auth.GoogleSignInApi.GetSignInIntent(SocialLoginHelper.gplusHelper._googleApiClient);
                    ParentActivity.StartActivityForResult(
                        intent, GooglePlusHelper.REQUEST_CODE_RESOLUTION_SIGNIN
                    );
                }
                else
                if (requestCode == SocialLoginHelper.REQUEST_FACEBOOK_ACCOUNTS)
                {
                    SocialLoginHelper.GetFacebookAccountAsync();
                }
                else
                if (requestCode == SocialLoginHelper.REQUEST_LINKEDIN_ACCOUNTS)
                {
                    SocialLoginHelper.GetLinkedinAccountAsync();
                }
            }
        }

        public RemoteViews CreateRemoteViews()
        {
            var packageName = ParentActivity.PackageName;
            var remoteViews = new RemoteViews(packageName, Resource.Layout.remote_view_custom_tab);

            // Requires ListAdvertNext to hold at least one advert; an empty list throws here. The
            // tab's bottom bar shows that first advert as the "next job".
            remoteViews.SetTextViewText(Resource.Id.company_text_view, ViewModel.ListAdvertNext[0].Company);
            remoteViews.SetTextViewText(Resource.Id.tittle_text_view, ViewModel.ListAdvertNext[0].Title);
            remoteViews.SetTextViewText(Resource.Id.location_text_view, ViewModel.ListAdvertNext[0].Location);
            remoteViews.SetTextViewText(Resource.Id.next_job_text_view, ViewModel.TextSource.GetText("ViewNextJobText"));

            return remoteViews;
        }

        public void LaunchNextAdvert()
        {
            // Opens the first queued advert in a tab built from the most recently assigned
            // CustomTabsIntent, which is set in OnItemClick.
            Android.Net.Uri uri = Android.Net.Uri.Parse(ViewModel.ListAdvertNext[0].Url);
            CustomTabActivityHelper.OpenCustomTab(ParentActivity, CustomTabsIntent, uri, this);
        }

        public static PendingIntent GetOnClickPendingIntent(Context context)
        {
            var intent = new Intent(context, typeof(ActionBroadCastReceiver));
            intent.SetAction("com.landerex.NEXT_ADVERT");
            // Request code 0 with no flags means repeated calls match and reuse the same broadcast
            // PendingIntent for this action.
            return PendingIntent.GetBroadcast(context, 0, intent, 0);
        }

        /// <summary>
        /// These ids must exist in remote_view_custom_tab, because only they forward clicks to the
        /// pending intent.
        /// </summary>
        public static int[] GetClickableIDs()
        {
            return
                new int[] {
                    (Resource.Id.action_next_job_button),
                };
        }

        public void SearchMode()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) {
                AppBarLayout.StateListAnimator = RemoveElevation;
            }
            recentSearchesList.Visibility = ViewStates.Visible;
            var drawable = ContextCompat.GetDrawable(ParentActivity, Resource.Drawable.ic_clear);
            ParentActivity.SupportActionBar.SetHomeAsUpIndicator(drawable);
            // Puts the caret at the end of any text already entered.
            what_search.SetSelection(what_search.Text.Length);

            // The "where" field is refilled from the parameters only when arriving through the
            // home button.
            if (!String.IsNullOrEmpty(ViewModel.Parameters.Where) && ViewModel.IsFromHomeButton)
            {
                where_search.Text = ViewModel.Parameters.Where;
            }

            ContainerFrame.Background = new ColorDrawable(Color.ParseColor("#FCFCFC"));
            IsActionBarEditTextIsExpanded = true;
            ActionBarEditText.Visibility = ViewStates.Gone;
            what_search.Visibility = ViewStates.Visible;
            where_search.Visibility = ViewStates.Visible;
            OpacityContainer.Visibility = ViewStates.Visible;
            what_search.RequestFocus();
            var homeActivity = (HomeView)ParentActivity;
            homeActivity.ShowSoftKeyboard(what_search, 200);
        }

        public void InverseSearchMode()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) {
                AppBarLayout.StateListAnimator = AddElevation;
            }
            recentSearchesList.Visibility = ViewStates.Gone;
            locationSearchesList.Visibility = ViewStates.Gone;
            Android.Graphics.Drawables.Drawable drawable;
            // ParentActivity can be null once detached, so the current top activity is used
            // instead, and nothing is done if that is not a HomeView.
            if(ParentActivity != null)
            {
                drawable = ContextCompat.GetDrawable(ParentActivity, Resource.Drawable.back_arrow);
                ParentActivity.SupportActionBar.SetHomeAsUpIndicator(drawable);
                ((HomeView)ParentActivity).HideSoftKeyboard();
            }
            else
            {
                var activity = Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity as HomeView; 
                if(activity != null)
                {
                    drawable = ContextCompat.GetDrawable(activity, Resource.Drawable.back_arrow);
                    activity.SupportActionBar.SetHomeAsUpIndicator(drawable);
                    activity.HideSoftKeyboard();
                }   
            }
            ContainerFrame.Background = new ColorDrawable(Color.ParseColor("#42eadb"));
            IsActionBarEditTextIsExpanded = false;
            ActionBarEditText.Visibility = ViewStates.Visible;
            what_search.Visibility = ViewStates.Gone;
            where_search.Visibility = ViewStates.Gone;
            OpacityContainer.Visibility = ViewStates.Gone;
        }

        void SetActionBar()
        {

            ParentActivity.SetSupportActionBar(toolbar);
            ParentActivity.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            var drawable = ContextCompat.GetDrawable(ParentActivity, Resource.Drawable.back_arrow);
            ParentActivity.SupportActionBar.SetHomeAsUpIndicator(drawable);
            ParentActivity.SupportActionBar.SetDisplayShowHomeEnabled(false);
            ParentActivity.SupportActionBar.SetDisplayShowCustomEnabled(true);
            ParentActivity.SupportActionBar.SetCustomView(Resource.Layout.action_bar_title);
            ActionBarEditText = ParentActivity.SupportActionBar.CustomView.FindViewById<TextView>(Resource.Id.action_bar_edittext);
            ActionBarEditText.SetCursorVisible(false);
            what_search = ParentActivity.SupportActionBar.CustomView.FindViewById<ClearableEditText>(Resource.Id.what_Search);
            ActionBarEditText.SetText(SetTitle(), TextView.BufferType.Normal);
            if (!String.IsNullOrEmpty(ViewModel.SearchWhatTerm))
            {
                what_search.Text = BaseFragment.UppercaseFirst(ViewModel.SearchWhatTerm);
            }
            what_search.Hint = ViewModel.TextSource.GetText("WhatPlaceholder");
            where_search.Hint = ViewModel.TextSource.GetText("WheretPlaceholder");
            ParentActivity.SupportActionBar.SetDisplayShowTitleEnabled(false);
            addIconFilter(IsFilterEnabled);
        }

        void prepareMenuItems()
        {
            Intent intent = new Intent(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity, typeof(ActionBroadCastReceiver));
            intent.SetAction("com.landerex.SHARE_ADVERT");
            var pendingIntent = PendingIntent.GetBroadcast(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity.ApplicationContext, 0, intent, 0);
            builder.AddMenuItem(ViewModel.TextSource.GetText("ShareTitle"), pendingIntent);
        }

        void prepareActionButton()
        {
            Intent intent = new Intent(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity, typeof(ActionBroadCastReceiver));
            intent.SetAction("com.landerex.SAVE_ADVERT");
            var pendingIntent = PendingIntent.GetBroadcast(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity, 0, intent, 0);

            Bitmap icon = BitmapFactory.DecodeResource(Resources, Resource.Drawable.heart_action_bar_filled);
            builder.SetActionButton(icon, "save", pendingIntent);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    if (ParentActivity is HomeView)
                    {
                        // With results present, home toggles the search form. With an empty list
                        // it leaves the screen instead.
                        if (ViewModel.AdvertMultiTemplateList.Count > 0)
                        {
                            if (IsActionBarEditTextIsExpanded)
                            {
                                InverseSearchMode();
                            }
                            else
                            {
                                SearchMode();
                            }
                        }
                        else
                        {
                            // The 200 ms delay lets the keyboard hide before back navigation, and
                            // the activity is looked up again in case the fragment detached
                            // meanwhile.
                            new Handler().PostDelayed(()=> {
                                if(ParentActivity != null)
                                {
                                    ((HomeView)ParentActivity).HideSoftKeyboard();
                                    ParentActivity.OnBackPressed();
                                }
                                else
                                {
                                    var activity = Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity as HomeView; 
                                    if(activity != null)
                                    {
                                        activity.HideSoftKeyboard();
                                        activity.OnBackPressed();
                                    }   
                                }
                            }, 200);
                        }
                    }

                    // Home is always consumed here, even when the parent is not a HomeView.
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnResume()
        {
            // Subscribed once however often the fragment resumes, and removed in OnDestroyView.
            ViewModel.Parameters.PropertyChanged -= HandlePropertyTitleChanged;
            ViewModel.Parameters.PropertyChanged += HandlePropertyTitleChanged;

            // On return from a tab, the screen is tagged and the return event logged once, and
            // rows are redrawn so any change made in the tab shows.
            if(returnFromChromeTabs)
            {
                Mvx.GetSingleton<ILocalyticsApi>().TagScreen(Tag, false);
                Mvx.GetSingleton<ILocalyticsApi>().LogEvent(LocalyticsEnum.GoToResultPageFromAdvertPage.ToString());
                returnFromChromeTabs = false;
                adapter.NotifyDataSetChanged();
            }
            base.OnResume();
        }

        void OnSearchClick(object sender, JobSeekerSearchesObjectView search)
        {
            what_search.Text = search.SearchWhat;
            // The caret is placed after the chosen suggestion.
            what_search.SetSelection(search.SearchWhat.Length);
        }

        void OnLocationClickListener(object sender, AutoCompleteLocationsObjectView location)
        {
            where_search.Text = location.Location;
            where_search.SetSelection(location.Location.Length);
        }

        void OnItemClick(object sender, AdvertObjectView advert)
        {
            AdvertSelected = advert;

            // The view-model command runs on every tap, but a tab only opens when the search form
            // is closed.
            ViewModel.BaseShowAdvertViewCommand.Execute(advert);
            if (!IsActionBarEditTextIsExpanded)
            {
                // Course entries get a plain tab. Other adverts also get the save action button,
                // and the "next job" bar when that feature is enabled.
                if (!advert.IsCourses)
                {
                    if (ViewModel.IsNextJobEnabled)
                    {
                        builder = new CustomTabsIntent.Builder(CustomTabActivityHelper.GetSession())
                                   .SetToolbarColor(Color.Rgb(0, 0, 0))
                                   .SetSecondaryToolbarViews(CreateRemoteViews(), GetClickableIDs(), GetOnClickPendingIntent(ParentActivity))
                                   .SetShowTitle(true)
                                   .SetCloseButtonIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.arrow_back_customtabs))
                                   .SetStartAnimations(ParentActivity, Resource.Animation.tab_slide_in_user, Resource.Animation.tab_slide_out_user)
                                   .SetExitAnimations(ParentActivity, Resource.Animator.accordion_left_in, Resource.Animator.accordion_right_out);
                    }
                    else
                    {
                        builder = new CustomTabsIntent.Builder(CustomTabActivityHelper.GetSession())
                                   .SetToolbarColor(Color.Rgb(0, 0, 0))
                                   .SetShowTitle(true)
                                   .SetCloseButtonIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.arrow_back_customtabs))
                                   .SetStartAnimations(ParentActivity, Resource.Animation.tab_slide_in_user, Resource.Animation.tab_slide_out_user)
                                   .SetExitAnimations(ParentActivity, Resource.Animator.accordion_left_in, Resource.Animator.accordion_right_out);
                    }

                    prepareActionButton();
                }
                else
                {
                    builder = new CustomTabsIntent.Builder(CustomTabActivityHelper.GetSession())
                                   .SetToolbarColor(Color.Rgb(0, 0, 0))
                                   .SetShowTitle(true)
                                   .SetCloseButtonIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.arrow_back_customtabs))
                                   .SetStartAnimations(ParentActivity, Resource.Animation.tab_slide_in_user, Resource.Animation.tab_slide_out_user)
                                   .SetExitAnimations(ParentActivity, Resource.Animator.accordion_left_in, Resource.Animator.accordion_right_out);
                }

                // The share menu item is added for every advert type.
                prepareMenuItems();
                CustomTabsIntent = builder.Build();
                // Adds the keep-alive extra to the intent before opening, so it goes with the tab.
                Android.Support.CustomTabs.CustomTabsHelper.AddKeepAliveExtra(ParentActivity, CustomTabsIntent.Intent);
                // The advert is stored for the broadcast receiver's save, share and next actions.
                ViewModel._advert = advert;
                Android.Net.Uri uri = Android.Net.Uri.Parse(advert.Url);
                CustomTabActivityHelper.OpenCustomTab(ParentActivity, CustomTabsIntent, uri, this); 
            }
        }

        void OnItemSave(object sender, AdvertListAdapter.CustomAdvertObjectView advert)
        {
            // Saving is ignored while the search form is open.
            if (!IsActionBarEditTextIsExpanded)
            {
                Utils.Messenger.Publish(
                    new FavouriteAdvertSaveMessage(this, advert.AdvertObjectView, ViewModel)
                );
            }
        }

        void OnFacebookLogin(object sender, EventArgs args)
        {
            // Asks for the accounts permission first. The login goes on in
            // OnRequestPermissionsResult.
            SocialLoginHelper.GetAccountsPermissionCompatAsync(Activity, SocialLoginHelper.REQUEST_FACEBOOK_ACCOUNTS);
            Mvx.GetSingleton<IAppsFlyerService>().TrackEvent(AppsFlyerEnum.SignUpSocial.ToString());
        }

        void OnGoogleLogin(object sender, EventArgs args)
        {
            SocialLoginHelper.GetAccountsPermissionCompatAsync(Activity, SocialLoginHelper.REQUEST_GOOGLE_ACCOUNTS);
            Mvx.GetSingleton<IAppsFlyerService>().TrackEvent(AppsFlyerEnum.SignUpSocial.ToString());
        }

        void OnEmailLogin(object sender, String email)
        {
            ViewModel.SignUpWithEmailCommand.Execute(email);
        }

        void HandleLoadMoreEvent(object sender, EventArgs e)
        {
            // The command may be null before the view model is initialised, so load-more is
            // skipped then.
            if (ViewModel.LoadMoreAdvertsCommand != null)
            {
                ViewModel.LoadMoreAdvertsCommand.Execute();
            }
        }

        void HandlePropertyTitleChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ActionBarEditText.SetText(SetTitle(), TextView.BufferType.Normal);
            // Null terms leave the fields as they are, while an empty string clears them.
            if (ViewModel.Parameters.What != null)
            {
                what_search.Text = ViewModel.Parameters.What;
            }
            if (ViewModel.Parameters.Where != null)
            {
                where_search.Text = ViewModel.Parameters.Where;
            }
        }

        void HandlePropertyChanged(
            object sender, System.ComponentModel.PropertyChangedEventArgs e
        ) {
            // The property name is matched as a string literal, so renaming the view-model
            // property breaks this silently.
            if (e.PropertyName.Equals("IsFilterEnabled"))
            {
                addIconFilter(IsFilterEnabled);
            }
        }

        void addIconFilter(bool isPropertySet)
        {
            if (isPropertySet)
            {
                ActionBarEditText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.filter_active, 0);
                isPropertySet = false;
            }
            else
            {
                isPropertySet = true;
            }
        }

        bool IsTitleExist()
        {
            var isExist = false;
            // Only null counts as missing. Empty strings still count as a title.
            if (ViewModel.SearchWhatTerm != null || ViewModel.SearchWhereTerm != null)
            {
                isExist = true;
            }
            return isExist;
        }

        SpannableStringBuilder SetTitle()
        {
            var ssb = new SpannableStringBuilder();
            var textToShow = ViewModel.GetTextToShowOnTitle(true);
            // GetTextToShowOnTitle packs the title as "what|where". Split always yields at least
            // one element, so index 0 is safe, and a missing second part becomes "".
            var textSplit = textToShow.Split('|');
            var whatText = textSplit[0];
            var whereText = textSplit.Length > 1 ? textSplit[1] : "";
            var whatTextLength = 0;

            // Split never yields null elements, so this block always runs. An empty "what" appends
            // nothing and leaves the length at 0.
            if (whatText != null)
            {
                Typeface font = Typeface.CreateFromAsset(ParentActivity.Assets, "fonts/Roboto-Medium.ttf");
                ssb.Append(BaseFragment.UppercaseFirst(whatText));
                whatTextLength = ssb.Length();
                ssb.SetSpan(new CustomTypefaceSpan("", font), 0, whatTextLength, SpanTypes.ExclusiveInclusive);
            }

            if (!TextUtils.IsEmpty(whereText))
            {
                Typeface font = Typeface.CreateFromAsset(ParentActivity.Assets, "fonts/Roboto-Italic.ttf");
                if (!TextUtils.IsEmpty(whatText))
                {
                    ssb.Append(" | " + BaseFragment.UppercaseFirst(whereText + " "));
                    // " | " puts a space at index L, "|" at L+1 and a space at L+2, so the italic
                    // span starts at the second space. For example, "Dev" (L = 3) gives "Dev |
                    // Madrid ", and the italic span covers 5..13.
                    ssb.SetSpan(new CustomTypefaceSpan("", font), whatTextLength + 2, ssb.Length(), SpanTypes.ExclusiveInclusive);
                }
                else
                {
                    ssb.Append(BaseFragment.UppercaseFirst(whereText + " "));
                    // With no "what" text the length is 0, so the italic span covers the whole
                    // string.
                    ssb.SetSpan(new CustomTypefaceSpan("", font), whatTextLength, ssb.Length(), SpanTypes.ExclusiveInclusive);
                }
            }
            

            return ssb;
        }

        /// <summary>
        /// Adds each loaded app-install ad to the adapter's pool and redraws the list.
        /// </summary>
        private class CustomAppInstallAdLoadedListener : Java.Lang.Object, NativeAppInstallAd.IOnAppInstallAdLoadedListener
        {

            AdvertListView _advertListView;
            public CustomAppInstallAdLoadedListener(AdvertListView AdvertListView)
            {
                this._advertListView = AdvertListView;
            }

            public void OnAppInstallAdLoaded(NativeAppInstallAd ad)
            {
                _advertListView.adapter.NativeAds.Add(ad);
                _advertListView.adapter.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Adds each loaded content ad to the adapter's pool and redraws the list.
        /// </summary>
        private class ContentAdLoadedListener : Java.Lang.Object, NativeContentAd.IOnContentAdLoadedListener
        {
            AdvertListView _advertListView;
            public ContentAdLoadedListener(AdvertListView AdvertListView)
            {
                this._advertListView = AdvertListView;
            }

            public void OnContentAdLoaded(NativeContentAd ad)
            {
                _advertListView.adapter.NativeAds.Add(ad);
                _advertListView.adapter.NotifyDataSetChanged();
            }
        }

        public class CustomAdListener : AdListener
        {
            public override void OnAdFailedToLoad(int errorCode)
            {
                base.OnAdFailedToLoad(errorCode);
            }
        }

        void RefreshAd(bool requestAppInstallAds, bool requestContentAds, bool requestCustomTemplateAds)
        {

            // Nothing is requested when all three flags are false.
            if (!requestAppInstallAds && !requestContentAds && !requestCustomTemplateAds)
            {
                return;
            }

            if (requestAppInstallAds || requestContentAds)
            {
                // Each of the four native slots has its own loader. Each loader gets the listeners
                // for the enabled ad kinds and is targeted by country.
                var builder1 = new AdLoader.Builder(ParentActivity, "/YOUR_AD_NETWORK_CODE/AdxNative/app_native_1_serp");
                var builder2 = new AdLoader.Builder(ParentActivity, "/YOUR_AD_NETWORK_CODE/AdxNative/app_native_2_serp");
                var builder3 = new AdLoader.Builder(ParentActivity, "/YOUR_AD_NETWORK_CODE/AdxNative/app_native_3_serp");
                var builder4 = new AdLoader.Builder(ParentActivity, "/YOUR_AD_NETWORK_CODE/AdxNative/app_native_4_serp");

                if (requestAppInstallAds)
                {
                    builder1.ForAppInstallAd(new CustomAppInstallAdLoadedListener(this));
                    builder2.ForAppInstallAd(new CustomAppInstallAdLoadedListener(this));
                    builder3.ForAppInstallAd(new CustomAppInstallAdLoadedListener(this));
                    builder4.ForAppInstallAd(new CustomAppInstallAdLoadedListener(this));

                }
                        
                if (requestContentAds)
                {
                    builder1.ForContentAd(new ContentAdLoadedListener(this));
                    builder2.ForContentAd(new ContentAdLoadedListener(this));
                    builder3.ForContentAd(new ContentAdLoadedListener(this));
                    builder4.ForContentAd(new ContentAdLoadedListener(this));
                }

                var adLoader1 = builder1.WithAdListener(new CustomAdListener()).Build();
                var adLoader2 = builder2.WithAdListener(new CustomAdListener()).Build();
                var adLoader3 = builder3.WithAdListener(new CustomAdListener()).Build();
                var adLoader4 = builder4.WithAdListener(new CustomAdListener()).Build();

                adLoader1.LoadAd(new PublisherAdRequest.Builder()
                                   .AddCustomTargeting("country", Settings.CurrentCountry)
                                   .Build());
                adLoader2.LoadAd(new PublisherAdRequest.Builder()
                                   .AddCustomTargeting("country", Settings.CurrentCountry)
                                    .Build());
                adLoader3.LoadAd(new PublisherAdRequest.Builder()
                                   .AddCustomTargeting("country", Settings.CurrentCountry)
                                 .Build());
                adLoader4.LoadAd(new PublisherAdRequest.Builder()
                                   .AddCustomTargeting("country", Settings.CurrentCountry)
                                 .Build());
            }

            if (requestCustomTemplateAds)
            {
                var activity = ParentActivity;
                PublisherAdView customtemplateAdView1, customtemplateAdView2, customtemplateAdView3, customtemplateAdView4;

                // Falls back to the top activity when detached, and gives up if there is none, so
                // no view is made without a context.
                if(activity != null)
                {
                    customtemplateAdView1 = new PublisherAdView(ParentActivity);
                    customtemplateAdView2 = new PublisherAdView(ParentActivity);
                    customtemplateAdView3 = new PublisherAdView(ParentActivity);
                    customtemplateAdView4 = new PublisherAdView(ParentActivity);
                }
                else if(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>() != null && Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity != null)
                {
                        customtemplateAdView1 = new PublisherAdView(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity);
                        customtemplateAdView2 = new PublisherAdView(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity);
                        customtemplateAdView3 = new PublisherAdView(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity);
                        customtemplateAdView4 = new PublisherAdView(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity);
                }
                else
                {
                    return;
                }
                // Every banner is a 300x250 medium rectangle with its own unit and country
                // targeting.
                customtemplateAdView1.SetAdSizes(AdSize.MediumRectangle);
                customtemplateAdView1.AdUnitId = "/YOUR_AD_NETWORK_CODE/app_300x250_1_serp";
                customtemplateAdView1.AdListener = new CustomAdListener();

                customtemplateAdView2.SetAdSizes(AdSize.MediumRectangle);
                customtemplateAdView2.AdUnitId = "/YOUR_AD_NETWORK_CODE/app_300x250_2_serp";
                customtemplateAdView2.AdListener = new CustomAdListener();

                customtemplateAdView3.SetAdSizes(AdSize.MediumRectangle);
                customtemplateAdView3.AdUnitId = "/YOUR_AD_NETWORK_CODE/app_300x250_3_serp";
                customtemplateAdView3.AdListener = new CustomAdListener();

                customtemplateAdView4.SetAdSizes(AdSize.MediumRectangle);
                customtemplateAdView4.AdUnitId = "/YOUR_AD_NETWORK_CODE/app_300x250_4_serp";
                customtemplateAdView4.AdListener = new CustomAdListener();

                customtemplateAdView1.LoadAd(new PublisherAdRequest.Builder().AddCustomTargeting("country", Settings.CurrentCountry).Build());
                customtemplateAdView2.LoadAd(new PublisherAdRequest.Builder().AddCustomTargeting("country", Settings.CurrentCountry).Build());
                customtemplateAdView3.LoadAd(new PublisherAdRequest.Builder().AddCustomTargeting("country", Settings.CurrentCountry).Build());
                customtemplateAdView4.LoadAd(new PublisherAdRequest.Builder().AddCustomTargeting("country", Settings.CurrentCountry).Build());

                adapter.AdViews.Add(customtemplateAdView1);
                adapter.AdViews.Add(customtemplateAdView2);
                adapter.AdViews.Add(customtemplateAdView3);
                adapter.NotifyDataSetChanged();
            }
        }

        //Facebook GraphAPI Event start
        public void OnCompleted(JSONObject p0, GraphResponse p1)
        {
            if (p1 != null && p1.JSONObject != null)
            {
                var advertSignUpView = new SignUpObjectView();

                // Each field is copied only if present. The picture URL is read from
                // picture.data.url.
                if (p1.JSONObject.Has("first_name"))
                    advertSignUpView.Name = (String)p1.JSONObject.Get("first_name");
                if (p1.JSONObject.Has("last_name"))
                    advertSignUpView.Surname = (String)p1.JSONObject.Get("last_name");
                if (p1.JSONObject.Has("email"))
                    advertSignUpView.Email = (String)p1.JSONObject.Get("email");
                if (p1.JSONObject.Has("picture"))
                    advertSignUpView.PhotoUrl = (String)((JSONObject)((JSONObject)p1.JSONObject.Get("picture")).Get("data")).Get("url");

                ViewModel.DoSignUpCommandWithFacebook.Execute(advertSignUpView);
            }
        }
        //Facebook GraphAPI Event End

        //Linkedin Event Start
        public void OnApiSuccess(ApiResponse p0)
        {
            var advertSignUpView = new SignUpObjectView();
            // The name is set only when both the first and last name are present, joined by a
            // space.
            var person = JsonConvert.DeserializeObject<Person>(p0.ResponseDataAsString);

            if (person.firstName != null && person.lastName != null)
                advertSignUpView.Name = person.firstName + " " + person.lastName;
            if (person.pictureUrl != null)
                advertSignUpView.PhotoUrl = person.pictureUrl;
            if (person.emailAddress != null)
                advertSignUpView.Email = person.emailAddress;

            ViewModel.DoSignUpCommandWithLinkedin.Execute(advertSignUpView);
        }

        public void OnApiError(LIApiError p0)
        {
            Log.Error(this.GetType().Name, p0.Message);
        }
        //Linkedin Event End

        //CustomTabActivityHelper callback, if CustomTabActivityHelper fails to open Chrome Tabs
        public void OpenUri(Activity activity, Android.Net.Uri uri)
        {
            // Called when no Custom Tabs browser is available. The advert is then shown through
            // the view model using the last tapped item.
            ViewModel.IsChromeAvailable = true;
            ViewModel.BaseShowAdvertViewCommand.Execute(AdvertSelected);
        }

        void ActionBarEditText_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down) {
                // A touch on the filter icon at the right end opens filters, and any other touch
                // opens the search form.
                if (e.Event.RawX >= (ActionBarEditText.Right
                                     - ActionBarEditText.GetCompoundDrawables()[2].Bounds.Width()))
                {
                    ViewModel.GoToFilterCommand.Execute();
                }
                else
                {
                    SearchMode();
                }

                // Only ACTION_DOWN is acted on, so a single tap fires once rather than on both
                // down and up.
                return;
            }
        }

        void What_Search_Touch(object sender, View.TouchEventArgs e) {
            ResetErrorInputTextImage();
            var activity = ParentActivity as HomeView;
            if (activity != null)
            {
                activity.ShowSoftKeyboard(what_search, 200);
            }
            recentSearchesList.Visibility = ViewStates.Visible;
            locationSearchesList.Visibility = ViewStates.Gone;
        }

        void Where_Search_Touch(object sender, View.TouchEventArgs e) {
            ResetErrorInputTextImage();
            var activity = ParentActivity as HomeView;
            if (activity != null)
            {
                activity.ShowSoftKeyboard(where_search, 200);
            }
            locationSearchesList.Visibility = ViewStates.Visible;
            recentSearchesList.Visibility = ViewStates.Gone;
        }

        void What_Search_EditorAction(
            object sender, TextView.EditorActionEventArgs e
        ) { 
            if (e.ActionId == ImeAction.Search){
                // With both fields empty no search runs; error icons are shown instead and cleared
                // on the next touch.
                if (String.IsNullOrEmpty(what_search.Text) && String.IsNullOrEmpty(where_search.Text)) {
                    SetErrorInputImageText();
                }
                else
                {
                    ReloadAdvert();
                }
            }
        }

        void Where_Search_EditorAction(
            object sender, TextView.EditorActionEventArgs e
        ) {
            if (e.ActionId == ImeAction.Search){
                // Same rule as the "what" field: a search needs at least one term.
                if (String.IsNullOrEmpty(what_search.Text) && String.IsNullOrEmpty(where_search.Text)) {
                    SetErrorInputImageText();
                }
                else
                {
                    ReloadAdvert();
                }
            }
        }

        void What_Search_FocusChange(object sender, View.FocusChangeEventArgs e) {
            if (e.HasFocus) {
                // Re-binding on focus makes the list reflect the current view-model collection.
                recentSearchesList.ItemsSource = ViewModel.ListSearchTerms;
            }
        }

        void Where_Search_FocusChange(object sender, View.FocusChangeEventArgs e) {
            if (e.HasFocus) {
                locationSearchesList.ItemsSource = ViewModel.ListLocations;
            }
        }

        void What_Search_TextChanged(object sender, Android.Text.TextChangedEventArgs e) {
            // Runs on every keystroke to filter the recent-search suggestions.
            ViewModel.FilterSearchWhatCommand.Execute(e.Text.ToString());
        }

        void Where_Search_TextChanged(
            object sender, Android.Text.TextChangedEventArgs e
        ) {
            // Runs on every keystroke to refresh the location suggestions.
            ViewModel.AutoCompleteLocationCommand.Execute(e.Text.ToString());
        }

        protected override int FragmentId {
            get {
                return Resource.Layout.fragment_advertlist;
            }
        }

        private class MyAdListner : AdListener
        {
            private readonly AdvertListViewModel ViewModel;
            private readonly Context Context;

            public MyAdListner(AdvertListViewModel _viewModel, Context _context)
            {
                ViewModel = _viewModel;
                Context = _context;
            }

            public override void OnAdFailedToLoad(int errorCode)
            {
                base.OnAdFailedToLoad(errorCode);
                LogMsg("OnAdFailedToLoad" + ", errorCode: " + errorCode);
            }

            public override void OnAdLoaded()
            {
                base.OnAdLoaded();
                LogMsg("OnAdLoaded");
            }

            public override void OnAdOpened()
            {
                base.OnAdOpened();
                LogMsg("OnAdOpened");
                // The Facebook event is logged only once the SDK is initialised. Without a stored
                // context, the top activity is used.
                if (FacebookSdk.IsInitialized)
                {
                    if (Context != null)
                        AppEventsLogger.NewLogger(Context).LogEvent("FB_click_Adex_Banner");
                    else
                        AppEventsLogger.NewLogger(Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity).LogEvent("FB_click_Adex_Banner");
                }
                // Reports the click as a native rectangle banner at position 0.
                ViewModel.ClickOnBanner(BannerType.Google, 0, BannerSize.Banner300);
            }

            void LogMsg(String msg)
            {
            }
        }
    }
}
