/*
 * Runs the home screen: a four-page view pager of child fragments kept in step with a bottom
 * navigation bar, plus a toolbar whose visibility and title follow the current page. OnCreateView
 * finds the views, attaches the bottom bar, reads the localized labels in lowercase and then
 * builds the pager adapter and bar tabs; after that, tab clicks move the pager, and page changes
 * select the tab, track the page and tag the analytics screen. Badges on the recent-searches and
 * profile tabs are created once and attached to the bar only while their "added" flags are false.
 * The recent-searches count is also mirrored to Settings.BadgeValue and to the launcher icon. On
 * resume, outside an emulator, a stored acquisition referrer is sent to the view model on a
 * background task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using FFImageLoading.Views;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Controls;
using VALLAREN.UI.Droid.Helpers;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Support.V7.RecyclerView;
using OnTabSelectedListener = BottomNavigationBar.Listeners.IOnTabClickListener;
using BottomNavigationBar;
using BottomNavigationBar.Listeners;
using Android.Support.V4.View;
using MvvmCross.Platform;
using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;
using ME.Leolin.Shortcutbadger;
using Android.Support.Design.Widget;
using Android.Graphics;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    [MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("jr.ui.droid.views.fragments.HomeFragment")]
    public class HomeFragment : BaseFragment<HomeViewModel>, OnTabSelectedListener, ViewPager.IOnPageChangeListener
    {
        /// <summary>
        /// Created in InitializeFragmentsAndTabs but not attached there; UpdateProfileBadge
        /// attaches, shows and hides it.
        /// </summary>
        public BottomBarBadge _profileSearchBadge;
        public CustomBottomBarBadge _recentSearchBadge;

        /// <summary>
        /// True once the profile badge has been passed to MakeBadgeForTab; UpdateProfileBadge
        /// clears it when hiding, so the next unconfirmed call attaches the badge again.
        /// </summary>
        private bool IsBdageProfileAdded = false;
        /// <summary>
        /// Set by UpdateRecentBadge after attaching and reset whenever tabs are built with a fresh
        /// badge; RemoveRecentBadge acts only while it is true.
        /// </summary>
        private bool IsBdageRecentAdded = false;

        /// <summary>
        /// Labels are stored in lowercase and used as-is on the bottom bar tabs; page and toolbar
        /// titles upper-case the first character, e.g. "find" becomes "Find".
        /// </summary>
        private string FindText;
        private string SearchesText;
        private string MenuSearchText;
        private string FavouriteText;
        private string ProfileText;

        public ViewPagerTabHomeBinaryEdit ViewPager { get; set; }

        public BottomBar _bottomBar { get; set; }

        public AppBarLayout AppBarLayout { get; set; }

        public Toolbar toolbar { get; set; }

        /// <summary>
        /// The bottom bar writes its state into the same bundle, which OnCreateView later passes
        /// back to AttachShy.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            _bottomBar?.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// The order matters: InitializeFragmentsAndTabs reads ViewPager, _bottomBar and the label
        /// fields, so all of them are set before it runs.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = view.FindViewById<Toolbar>(Resource.Id.toolbar);
            if (toolbar != null)
            {
                // The title is cleared here; OnPageSelected sets the action bar title per page
                // later.
                toolbar.SetTitleTextColor(new Color(15, 15, 15));
                toolbar.Title = "";
                ((AppCompatActivity)ParentActivity).SetSupportActionBar(toolbar);

                ((AppCompatActivity)ParentActivity).SupportActionBar.SetStackedBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.White));
            }

            ViewPager = view.FindViewById<ViewPagerTabHomeBinaryEdit>(Resource.Id.viewpager);

            AppBarLayout = view.FindViewById<AppBarLayout>(Resource.Id.appbar);



            // Attaches the bar inside the coordinator layout, with a new empty NestedScrollView as
            // its content and any saved bar state.
            _bottomBar = BottomBar.AttachShy(view.FindViewById<CoordinatorLayout>(Resource.Id.coordinate_layout), new NestedScrollView(ParentActivity), savedInstanceState);

            // Setting custom margin to view pager
            int pageMarginPx = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 4, Resources.DisplayMetrics);
            // ApplyDimension scales the 4 dp by screen density, e.g. 8 px at density 2.0, and the
            // cast truncates any fraction.
            ViewPager.PageMargin = pageMarginPx;

            // An empty label would make First() throw when titles are built, because First on an
            // empty sequence throws.
            FindText = ViewModel.TextSource.GetText("MenuFindLabel").ToLower();
            SearchesText = ViewModel.TextSource.GetText("PageTitleMysearches").ToLower();
            MenuSearchText = ViewModel.TextSource.GetText("MenuSearchesLabelAndroid").ToLower();
            FavouriteText = ViewModel.TextSource.GetText("MenuFavoriteLabel").ToLower();
            ProfileText = ViewModel.TextSource.GetText("MenuProfileLabel").ToLower();

            InitializeFragmentsAndTabs();

            // The handler is removed again in OnDestroyView, so each created view holds exactly
            // one subscription.
            ViewModel.PropertyChanged += HandlePropertyChanged;

            TraceOpenAppFromBadge();


            // The resize mode is set on the parent activity's window, so it affects the whole
            // activity and not just this fragment.
            ParentActivity.Window.SetSoftInputMode(SoftInput.AdjustResize);

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            ViewModel.PropertyChanged -= HandlePropertyChanged;
        }

        /// <summary>
        /// When a nonzero count is stored, it is applied to the launcher icon again, an
        /// open-from-badge event is logged with the NewBadgeValue preference (defaulting to the
        /// stored count as text), and BadgeIsAvailable is set to false. If the launcher cannot show
        /// badges, ShortcutBadgeException sets the same flag and logs a failure event instead. A
        /// stored count of zero skips all of this.
        /// </summary>
        private void TraceOpenAppFromBadge()
        {
            var badgeValue = Settings.BadgeValue;
            if (badgeValue != 0)
            {
                try
                {
                    ShortcutBadger.ApplyCountOrThrow(ParentActivity, badgeValue);
                    var logParams = new Dictionary<string, string>();
                    logParams.Add("BadgeValue", PreferencesManager.getStringPreferenceByKey(ParentActivity,
                        "NewBadgeValue", badgeValue.ToString()));
                    Mvx.GetSingleton<ILocalyticsApi>().LogEvent(LocalyticsEnum.OpenAppFromBadge.ToString(), logParams);
                    PreferencesManager.setPreferenceByKey(ParentActivity, "BadgeIsAvailable", false);
                }
                catch (ShortcutBadgeException)
                {
                    PreferencesManager.setPreferenceByKey(ParentActivity, "BadgeIsAvailable", false);
                    Mvx.GetSingleton<ILocalyticsApi>().LogEvent(LocalyticsEnum.OpenAppFromBadgeFailure.ToString());
                }
            }

        }

        /// <summary>
        /// Building happens only while the pager has no adapter, so a recreated pager is built
        /// again but an existing one is not. The fragment list, the bar items and NavigationTab all
        /// use the same order (Search 0 through Profile 3). OnTabSelected and OnPageSelected pass
        /// positions straight between bar and pager, so all three must stay aligned.
        /// </summary>
        void InitializeFragmentsAndTabs()
        {
            if (ViewPager != null && ViewPager.Adapter == null)
            {
                // The favourites page also gets the tag "favouriteTag"; the profile page pairs
                // ProfileView with PrivacyPolicyViewModel.
                var fragmentsList = new List<MvxCachingFragmentStatePagerAdapter.FragmentInfo>
                {
                    new MvxCachingFragmentStatePagerAdapter.FragmentInfo(FindText.First().ToString().ToUpper() + FindText.Substring(1), typeof(SearchView), typeof(SearchViewModel)),
                    new MvxCachingFragmentStatePagerAdapter.FragmentInfo(SearchesText.First().ToString().ToUpper() + SearchesText.Substring(1), typeof(RecentSearchesView), typeof(RecentSearchesViewModel)),
                    new MvxCachingFragmentStatePagerAdapter.FragmentInfo(FavouriteText.First().ToString().ToUpper() + FavouriteText.Substring(1), "favouriteTag", typeof(FavouriteAdvertView), typeof(FavouriteAdvertViewModel)),
                    new MvxCachingFragmentStatePagerAdapter.FragmentInfo(ProfileText.First().ToString().ToUpper() + ProfileText.Substring(1), typeof(ProfileView), typeof(PrivacyPolicyViewModel))
                };

                var adapter = new MvxCachingFragmentStatePagerAdapter(ParentActivity, ChildFragmentManager, fragmentsList);

                // With OffscreenPageLimit 3 and four pages, every page stays alive whichever page
                // is selected.
                ViewPager.AddOnPageChangeListener(this);
                ViewPager.Adapter = adapter;
                ViewPager.OffscreenPageLimit = 3;

                _bottomBar.UseFixedMode();

                _bottomBar.SetFixedInactiveIconColor(Android.Graphics.Color.ParseColor("#A5A5A5"));
                _bottomBar.SetActiveTabColor("#0f0f0f");
                _bottomBar.SetTextAppearance(Resource.Style.BottomNavigationStyle);
                _bottomBar.SetTypeFace("fonts/Roboto-Regular.ttf");

                // The recent-searches tab uses MenuSearchText, while its page title and toolbar
                // title use SearchesText.
                var menuItems = new BottomBarTab[4]
                {
                new BottomBarTab(Resource.Drawable.tabSearch, FindText),
                new BottomBarTab(Resource.Drawable.tabRecentSearches, MenuSearchText),
                new BottomBarTab(Resource.Drawable.tabFavorite,FavouriteText),
                new BottomBarTab(Resource.Drawable.tabProfile,ProfileText)
                };
                _bottomBar.SetItems(menuItems);

                // Stays visible while its tab is selected and reappears after the tab is left.
                _profileSearchBadge = new BottomBarBadge(ParentActivity, (int)NavigationTab.Profile, Android.Graphics.Color.ParseColor("#ff206e"));
                _profileSearchBadge.AutoHideWhenSelection = false;
                _profileSearchBadge.AutoShowAfterUnSelection = true;

                _recentSearchBadge = new CustomBottomBarBadge(ParentActivity, (int)NavigationTab.RecentSearches, Android.Graphics.Color.ParseColor("#ff206e"));
                // The recent badge was just replaced and has not been passed to the bar yet.
                IsBdageRecentAdded = false;


                _bottomBar.SetOnTabClickListener(this);
                _bottomBar.IgnoreScalingResize = false;
                // The page bound before the pager had its adapter (a deep link or push) is shown now.
                ViewPager.SetPage(ViewModel.NumberPage);
                // Applies the same Search-page toolbar rule as OnPageSelected to the page shown at
                // start.
                if (toolbar != null && ViewModel.NumberPage == (int)NavigationTab.Search)
                {
                    toolbar.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Tab positions equal page indices, so the position goes straight to the pager.
        /// </summary>
        public void OnTabSelected(int position)
        {

            ViewPager.SetPage(position);
        }



        #region experemental

        public void OnTabReSelected(int position)
        {
        }





        #endregion



        public void OnPageScrollStateChanged(int state)
        {
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        /// <summary>
        /// Runs for every page change, including those started from the bar. The tab is selected,
        /// the page is tracked and the screen is tagged with a view model's full name. The toolbar
        /// is hidden on Search; on other pages it is shown with the capitalized label. For example,
        /// position 2 is Favourite, so FavouriteAdvertViewModel is tagged and the title comes from
        /// FavouriteText. Profile tags PrivacyPolicyViewModel.
        /// </summary>
        public void OnPageSelected(int position)
        {
            _bottomBar.SelectTabAtPosition(position, true);
            ViewModel.TrackViewPage(position);
            ILocalyticsApi localytics = Mvx.GetSingleton<ILocalyticsApi>();

            if (position == (int)NavigationTab.Search)
            {
                localytics.TagScreen(typeof(SearchViewModel).FullName, false);
                if(toolbar != null)
                {
                    toolbar.Visibility = ViewStates.Gone;
                }
            }
            else if (position == (int)NavigationTab.RecentSearches)
            {
                localytics.TagScreen(typeof(RecentSearchesViewModel).FullName, false);
                if(toolbar != null)
                {
                    toolbar.Visibility = ViewStates.Visible;
                    ((AppCompatActivity)ParentActivity).SupportActionBar.Title = SearchesText.First().ToString().ToUpper() + SearchesText.Substring(1);
                }
            }
            else if (position == (int)NavigationTab.Favourite)
            {
                localytics.TagScreen(typeof(FavouriteAdvertViewModel).FullName, false);
                if (toolbar != null)
                {
                    toolbar.Visibility = ViewStates.Visible;
                    ((AppCompatActivity)ParentActivity).SupportActionBar.Title = FavouriteText.First().ToString().ToUpper() + FavouriteText.Substring(1);
                }
            }
            else if (position == (int)NavigationTab.Profile)
            {
                localytics.TagScreen(typeof(PrivacyPolicyViewModel).FullName, false);
                if (toolbar != null)
                {
                    toolbar.Visibility = ViewStates.Visible;
                    ((AppCompatActivity)ParentActivity).SupportActionBar.Title = ProfileText.First().ToString().ToUpper() + ProfileText.Substring(1);
                }
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // The parent activity's Application is read as JRDroidApplication to check its
            // IsEmulator flag.
            if (!(((Activity)ParentActivity).Application as JRDroidApplication).IsEmulator)
            {
                UpdateAcquisitionInfo();
            }
        }

        #region fields

        protected override int FragmentId
        {
            get { return Resource.Layout.tab_fragment_layout_nav; }
        }

        /// <summary>
        /// The values 0 to 3 serve both as pager page indices and as bottom bar tab positions for
        /// the badges.
        /// </summary>
        public enum NavigationTab
        {
            Search = 0,
            RecentSearches,
            Favourite,
            Profile
        }

        #endregion

        #region methods

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            if (permissions.Length == 1 &&
                permissions[0] == Manifest.Permission.AccessCoarseLocation &&
                grantResults[0] == Permission.Granted)
            {
                var current = ContextCompat.CheckSelfPermission(ParentActivity, Manifest.Permission.AccessCoarseLocation);

                if (current != Permission.Granted)
                {

                    var permission = ContextCompat.CheckSelfPermission(ParentActivity, Manifest.Permission.AccessCoarseLocation);
                }
            }
        }



        /// <summary>
        /// Removes the badge from the bar only when it was attached; the flag itself is left
        /// unchanged here.
        /// </summary>
        public void RemoveRecentBadge()
        {
            if (IsBdageRecentAdded)
            {
                _bottomBar.RemoveBadgeAt((int)NavigationTab.RecentSearches);
            }

        }



        /// <summary>
        /// IsConfirmed false hides the tab badge and clears both the stored count and the launcher
        /// count. True attaches the badge on first use, shows valueBadge and stores and applies
        /// that count. For example, (true, 3) shows 3 on the tab, sets Settings.BadgeValue to 3 and
        /// puts 3 on the launcher, which TraceOpenAppFromBadge reads on the next open. The launcher
        /// call comes last, so if it throws ShortcutBadgeException the tab badge is already updated
        /// and only BadgeIsAvailable is set to false.
        /// </summary>
        public void UpdateRecentBadge(bool IsConfirmed, int valueBadge = 0)
        {
            try
            {
                if (!IsConfirmed)
                {
                    // The badge is null until InitializeFragmentsAndTabs has run; only this branch
                    // checks for that.
                    if (_recentSearchBadge == null) return;
                    _recentSearchBadge.Hide(true);
                    Settings.BadgeValue = 0;
                    ShortcutBadger.RemoveCountOrThrow(ParentActivity);
                }
                else
                {
                    if (!IsBdageRecentAdded)
                    {
                        _bottomBar.MakeBadgeForTab(_recentSearchBadge);
                        IsBdageRecentAdded = true;
                    }

                    _recentSearchBadge.AutoHideWhenSelection = false;
                    _recentSearchBadge.AutoShowAfterUnSelection = true;
                    _recentSearchBadge.SetCursorVisible(true);
                    _recentSearchBadge.Count = valueBadge;
                    _recentSearchBadge.Show(true);
                    Settings.BadgeValue = valueBadge;
                    ShortcutBadger.ApplyCountOrThrow(ParentActivity, valueBadge);
                }
            }
            catch (ShortcutBadgeException)
            {
                PreferencesManager.setPreferenceByKey(ParentActivity, "BadgeIsAvailable", false);
            }

        }

        /// <summary>
        /// The flag works the opposite way to UpdateRecentBadge: IsConfirmed true hides the badge
        /// and marks it detached, while false attaches it if needed, shows it and sets its count,
        /// which defaults to 1.
        /// </summary>
        public void UpdateProfileBadge(bool IsConfirmed, int valueBadge = 1)
        {
            if (IsConfirmed)
            {
                if (_profileSearchBadge == null) return;
                _profileSearchBadge.Hide(true);
                IsBdageProfileAdded = false;
            }
            else
            {
                if (!IsBdageProfileAdded)
                {
                    _bottomBar.MakeBadgeForTab(_profileSearchBadge);
                    IsBdageProfileAdded = true;
                }
                _profileSearchBadge.Show(true);
                _profileSearchBadge.Count = valueBadge;

            }
        }

        /// <summary>
        /// Nothing starts when no referrer is stored; otherwise the referrer is passed to a
        /// background task.
        /// </summary>
        private void UpdateAcquisitionInfo()
        {
            LogMsg("UpdateAcquisitionInfo");

            var referrer = AppUtils.GetAcquisitionData();
            if (!string.IsNullOrEmpty(referrer))
            {
                var thread = new AcquisitionInfoUpdateThread(ViewModel);
                thread.Execute(referrer);
            }
        }

        void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }





        /// <summary>
        /// DoInBackground reads the referrer from its first parameter and blocks on the view
        /// model's update task via Result, where a failure surfaces as AggregateException. The
        /// stored acquisition data is deleted only when the update reports true, so an unsuccessful
        /// update leaves it for the next OnResume to send again.
        /// </summary>
        public class AcquisitionInfoUpdateThread : BaseAsyncThread
        {
            private readonly HomeViewModel _viewModel;

            public AcquisitionInfoUpdateThread(HomeViewModel viewModel)
            {
                _viewModel = viewModel;
            }

            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                LogMsg("DoInBackground");
                LogCurrentThreadName();

                var referrer = @params[0].ToString();
                LogMsg("DoInBackground, referrer: " + referrer);
                var jobseekerUpdated = _viewModel.UpdateAcquisitionInfo(referrer).Result;
                LogMsg("DoInBackground, jobseekerUpdated: " + jobseekerUpdated);
                if (jobseekerUpdated)
                {
                    AppUtils.DeleteAcquisitionData();
                }
                return jobseekerUpdated;
            }
        }

        #endregion
    }
}
