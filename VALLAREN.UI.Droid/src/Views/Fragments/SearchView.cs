/*
 * Shows the search landing screen. Its parts are header texts from the view model's TextSource, a
 * recent-searches list whose items open the advert list for that search, a read-only search field
 * that opens the advert list without parameters, a country flag that drops down a country picker,
 * and a banner ad targeted at the current country. Changes to IsDisconnected swap the recent list
 * for a no-connection panel. The picker popup is built only when Settings.IsSearchViewShowable is
 * true. The fragment passes itself to the picker's adapter, and DismissCountryPopUp, IsShowing and
 * CustomizeCountryAndFlagButton are public so that callers can manage the popup and the flag.
 */
using System;
using System.ComponentModel;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Support.V7.RecyclerView;
using System.Windows.Input;
using Android.Locations;
using Android.Gms.Ads.DoubleClick;
using Android.Gms.Ads;
using MvvmCross.Localization;
using Android.Text;
using VALLAREN.UI.Droid.Helpers;
using VALLAREN.UI.Droid.Adapter;
using VALLAREN.UI.Droid.Controls;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    [MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("jr.ui.droid.views.fragments.SearchView")]
    public class SearchView : BaseFragment<SearchViewModel>, ICountryPopUp
    {
        private CustomTextView _title;
        private CustomTextView _description;
        public SearchesListAdapter _adapter;
        private MvxRecyclerView recentSearchesList;
        private CustomTextView _whatEditText;
        private UnderlineTextView _headerRecentList;
        private View layout;
        private View parentView;
        private ImageView _flag;
        private CustomTextView _noConnectionText;
        private const string ShowcaseId = "save-intro-search-view";
        private RelativeLayout NoConnectionContainer;
        /// <summary>
        /// Read by CheckLayout when the connection comes back.
        /// </summary>
        public bool isAnimationEnd;
        public LocationManager loc;
        private PopupWindow _popupCountryWindow;
        PublisherAdView PublisherAdView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            NoConnectionContainer = view.FindViewById<RelativeLayout>(Resource.Id.no_connection_container);
            container = view.FindViewById<LinearLayout>(Resource.Id.search_main_header);
            _whatEditText = (CustomTextView)view.FindViewById(Resource.Id.editview_what);
            _title = (CustomTextView)view.FindViewById(Resource.Id._title);
            _description = (CustomTextView)view.FindViewById(Resource.Id.search_description);
            _headerRecentList = (UnderlineTextView)view.FindViewById(Resource.Id._title_recent_searches);
            _noConnectionText = (CustomTextView)view.FindViewById(Resource.Id._no_connection_text);
            recentSearchesList = (MvxRecyclerView)view.FindViewById(Resource.Id.recent_searches_list);   
            _flag = (ImageView)view.FindViewById(Resource.Id.flag_id);
            PublisherAdView = (PublisherAdView)view.FindViewById(Resource.Id.adView);
            // The drawable is looked up by a resource name equal to Settings.CurrentCountry;
            // GetIdentifier returns 0 when no drawable has that name.
            _flag.SetImageResource(Resources.GetIdentifier(Settings.CurrentCountry, "drawable", ParentActivity.PackageName));
            _flag.Click += _flag_Click;

            // The flag's visibility depends on IsCountryViewShowable, while the popup it opens
            // depends on IsSearchViewShowable.
            if (Settings.IsCountryViewShowable)
            {
                _flag.Visibility = ViewStates.Visible;
            }
            else
            {
                _flag.Visibility = ViewStates.Gone;
            }

            // With no input type, the field never takes typed text and works only as a tap target.
            _whatEditText.InputType = InputTypes.Null;
            var linearLayoutManager = new LinearLayoutManager(ParentActivity);
            recentSearchesList.SetLayoutManager(linearLayoutManager);
            recentSearchesList.ItemsSource = ViewModel.ListRecentSearches;

            _adapter = new SearchesListAdapter((MvvmCross.Binding.Droid.BindingContext.IMvxAndroidBindingContext)BindingContext,false);
            // A tap on a recent search is passed to OnItemClick, which opens the advert list for
            // that search.
            _adapter.ItemClickListener += OnItemClick;
            recentSearchesList.Adapter = _adapter;
            recentSearchesList.HasFixedSize = true;
            layout = view.FindViewById<Android.Support.Design.Widget.AppBarLayout>(Resource.Id.layout_container);
            // The popup is built once for each created view, and only when Settings allows it.
            CreateCountryPopUp();
            _headerRecentList.Clickable = false;
            ViewModel.PropertyChanged += this.HandlePropertyChanged;
            _whatEditText.Hint = ViewModel.TextSource.GetText("WhatPlaceholder");
            _title.Text = ViewModel.TextSource.GetText("Search");
            _description.Text = ViewModel.TextSource.GetText("SearchPageCTAText");
            _headerRecentList.Text = ViewModel.TextSource.GetText("RecentSearches");
            _noConnectionText.Text = ViewModel.TextSource.GetText("NetworkError");
            _whatEditText.Click += _whatEditText_Click;
            PublisherAdView.AdListener = new AdvertListView.CustomAdListener();
            // The ad request carries the current country under the custom targeting key "country".
            PublisherAdView.LoadAd(new PublisherAdRequest.Builder()
                                .AddCustomTargeting("country", Settings.CurrentCountry)                              
                                .Build());
            PublisherAdView.Visibility = ViewStates.Visible;
            return view;
        }
 
        private void CreateCountryPopUp()
        {
            if (Settings.IsSearchViewShowable)
            {
                LayoutInflater layoutInflater = (LayoutInflater)ParentActivity.GetSystemService(Android.Content.Context.LayoutInflaterService);
                // The inflated layout is only the first content; ContentView is replaced with the
                // country ListView below.
                parentView = layoutInflater.Inflate(Resource.Layout.popup_country, null);
                // Fills the screen, and the last argument makes the popup focusable.
                _popupCountryWindow = new PopupWindow(parentView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, true);
                _popupCountryWindow.SetBackgroundDrawable(new ColorDrawable(Color.White));
                _popupCountryWindow.AnimationStyle = Resource.Style.PopupCountrySlideAnimation;
                _popupCountryWindow.OutsideTouchable = true;
                _popupCountryWindow.Touchable = true;
                // The adapter receives this fragment, which implements ICountryPopUp, together
                // with the view model.
                MySpinnerAdapter countryAdapter = new MySpinnerAdapter(ParentActivity, this, (MvvmCross.Binding.Droid.BindingContext.IMvxAndroidBindingContext)BindingContext, ViewModel);
                var _listView = new ListView(ParentActivity);
                _listView.Adapter = countryAdapter;
                _popupCountryWindow.ContentView = _listView;
            }
        }

        private void OnItemClick(object sender, JobSeekerSearchesObjectView search)
        {
            ViewModel.ShowAdvertListViewCommand.Execute(search);
        }

        /// <summary>
        /// When the popup was never built, the null-conditional call makes a tap on the flag do
        /// nothing.
        /// </summary>
        private void _flag_Click(object sender, EventArgs e)
        {
            // Opened below the flag.
            _popupCountryWindow?.ShowAsDropDown(_flag);
        }

        private void _whatEditText_Click(object sender, EventArgs e)
        {
            ViewModel.GoToAdvertListWithoutParametersCommand.Execute();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            ViewModel.PropertyChanged -= this.HandlePropertyChanged;
            _whatEditText.Click -= _whatEditText_Click;
            _flag.Click -= _flag_Click;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Uses _popupCountryWindow without a null check, so it needs the popup to have been built;
        /// IsShowing has the same precondition.
        /// </summary>
        public void DismissCountryPopUp()
        {
            _popupCountryWindow.Dismiss();
        }

        public void HideLayoutList()
        {
            recentSearchesList.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Reads Settings.CurrentCountry again, so the flag follows a newly chosen country.
        /// </summary>
        public void CustomizeCountryAndFlagButton()
        {
            _flag.SetImageResource(Resources.GetIdentifier(Settings.CurrentCountry, "drawable", ParentActivity.PackageName));
        }

        public bool IsShowing()
        {
            return _popupCountryWindow.IsShowing;
        }

        /// <summary>
        /// When disconnected, the recent list is replaced by the no-connection panel. On reconnect
        /// the list returns, and the action bar title is hidden only if isAnimationEnd is already
        /// true.
        /// </summary>
        private void CheckLayout(bool IsDisconnected)
        {
            if (IsDisconnected)
            {
                recentSearchesList.Visibility = ViewStates.Gone;
                NoConnectionContainer.Visibility = ViewStates.Visible;
            }
            else
            {
                NoConnectionContainer.Visibility = ViewStates.Gone;
                recentSearchesList.Visibility = ViewStates.Visible;
                if (isAnimationEnd)
                    ((AppCompatActivity)ParentActivity).SupportActionBar.SetDisplayShowTitleEnabled(false);
            }
        }

        /// <summary>
        /// Returns true only when it has shown the network-error snackbar on the app bar layout.
        /// </summary>
        public bool ShowConnectionDialog()
        {
            bool retval = false;
            if (ViewModel.IsDisconnected)
            {
                AlertDialogHelper.BuildSnackBarConnectivity(layout, ViewModel.TextSource.GetText("NetworkError"), true);
                retval = true;
            }
            return retval;
        }
        /// <summary>
        /// Only IsDisconnected is handled; other property changes are ignored.
        /// </summary>
        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsDisconnected"))
            {
                CheckLayout(ViewModel.IsDisconnected);
            }
        }

        protected override int FragmentId => Resource.Layout.SearchView;
    }
}
