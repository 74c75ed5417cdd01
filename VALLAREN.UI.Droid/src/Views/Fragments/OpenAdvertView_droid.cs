/*
 * Shows an advert's web page in a WebView, with action bar items to toggle the advert as a
 * favourite and to share it. OnCreateView sets up the action bar and toolbar, configures the
 * WebView with a file-chooser chrome client and loads the advert URL. The chooser callbacks start
 * a content picker, and OnActivityResult hands the picked URI to the waiting upload callback. Menu
 * clicks reach OnAddItemClicked through DelegatedMenuItemListener, and the two share-target
 * listeners also run the view model's share command. Facebook app events are logged for sponsored
 * adverts and favourite clicks when the SDK is initialized.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;
using Xamarin.Facebook.AppEvents;
using Xamarin.Facebook;
using Android.Support.V4.Widget;
using Android.Support.V4.Content;
using Android.Webkit;
using Android.Runtime;
using Android.Support.V7.Widget;
using Java.Util;
using Android.Support.V7.App;
using MvvmCross.Platform;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    [Register("jr.ui.droid.views.fragments.OpenAdvertView")]
    [MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [MvxFragment(typeof(AdvertListActivityViewModel), Resource.Id.content_frame, true)]
    public class OpenAdvertView : BaseFragment<OpenAdvertViewModel>
    {
        public ShareActionProvider mShareActionProvider;

        public WebView _webView { get; set; }

        /// <summary>
        /// Built from the view model and installed as the WebView's client.
        /// </summary>
        private AdvertWebViewClient _advertWebViewClient;

        Toolbar toolbar { get; set; }

        /// <summary>
        /// True when the fragment is recreated from saved state; OnCreateView then restores WebView
        /// state from that bundle before loading the URL.
        /// </summary>
        bool backToShare = false;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if(savedInstanceState != null)
            {
                backToShare = true;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            Mvx.GetSingleton<ILocalyticsApi>().TagScreen(this.Tag, false);
            // Needed so that OnCreateOptionsMenu and OnPrepareOptionsMenu are called for this
            // fragment.
            HasOptionsMenu = true;

            ((AppCompatActivity)ParentActivity).SupportActionBar.SetDisplayHomeAsUpEnabled(false);

            if (ViewModel.Advert.Website != null)
            {
                ((AppCompatActivity)ParentActivity).SupportActionBar.Title = ViewModel.Advert.Website;
            }

            ShowAndHUD();

            toolbar = view.FindViewById<Toolbar>(Resource.Id.toolbar);
            if (toolbar != null)
            {
                toolbar.SetBackgroundColor(new Color(255, 255, 255));
                toolbar.SetTitleTextColor(ContextCompat.GetColor(ParentActivity, Resource.Color.DetailsTitleTextColor));
            }

            SetActionBar();

            _webView = view.FindViewById<WebView>(Resource.Id.webView);
            // The wide viewport with overview mode fits the page to the screen width;
            // CacheElseNetwork uses cached resources when present, even expired ones, before going
            // to the network.
            _webView.Settings.BuiltInZoomControls = true;
            _webView.Settings.LoadWithOverviewMode = true;
            _webView.Settings.UseWideViewPort = true;
            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.DomStorageEnabled = true;
            _webView.Settings.CacheMode = CacheModes.CacheElseNetwork;

            _advertWebViewClient = new AdvertWebViewClient(ViewModel);
            // A WebView keeps one chrome client, so the file-chooser client set below replaces
            // this one.
            _webView.SetWebChromeClient(new WebChromeClient());
            _webView.SetWebViewClient(_advertWebViewClient);
            _webView.CanGoBack();

            // Both callbacks do the same thing: they keep the upload callback in mUploadMessage
            // and open a chooser for any openable content type. The result comes back through
            // OnActivityResult with FILECHOOSER_RESULTCODE.
            FileChooserWebChromeClient fileChooser = new FileChooserWebChromeClient((uploadMsg, acceptType, capture) =>
                {
                    mUploadMessage = uploadMsg;
                    Intent i = new Intent(Intent.ActionGetContent);
                    i.AddCategory(Intent.CategoryOpenable);
                    i.SetType("*/*");
                    this.StartActivityForResult(Intent.CreateChooser(i, "File Chooser"), FILECHOOSER_RESULTCODE);
                },
                (uploadMsg, acceptType, capture) =>
                {
                    mUploadMessage = uploadMsg;
                    Intent i = new Intent(Intent.ActionGetContent);
                    i.AddCategory(Intent.CategoryOpenable);
                    i.SetType("*/*");
                    this.StartActivityForResult(Intent.CreateChooser(i, "File Chooser"), FILECHOOSER_RESULTCODE);
                });            
            
            _webView.SetWebChromeClient(fileChooser);

            _webView.Settings.UserAgentString = "CustomUserAgent";
            // Both paths load the advert URL; on recreation the saved WebView state is restored
            // first.
            if (!backToShare)
            {
                _webView.LoadUrl(ViewModel.Advert.Url);
            } else {
                _webView.RestoreState(savedInstanceState);
                _webView.LoadUrl(ViewModel.Advert.Url);
            }

            // While the page has history, Back is consumed on both key down and key up but
            // navigates only on down, so one press goes back one page; with no history it returns
            // false and the press goes on to the activity.
            _webView.SetOnKeyListener(new OnKeyListener
            {
                OnKey = (v, c, e) =>
                {
                    if (c == Keycode.Back && _webView.CanGoBack())
                    {
                        if (e.Action == KeyEventActions.Down)
                            _webView.GoBack();
                        return true;
                    }
                    return false;
                }
            });

            // The event is logged only when the advert is sponsored and the Facebook SDK is
            // already initialized.
            if (this.ViewModel.Advert.IsSponsored && FacebookSdk.IsInitialized)
            {
                AppEventsLogger logger = AppEventsLogger.NewLogger(Activity);
                logger.LogEvent("FB_click_Sponsored_Job");
            }

            return view;
        }

        /// <summary>
        /// Hides the up arrow and the custom view, shows the title and sets it to the advert's
        /// website, even when that value is null.
        /// </summary>
        private void SetActionBar()
        {
            ((AppCompatActivity)ParentActivity).SupportActionBar.SetDisplayHomeAsUpEnabled(false);
            ((AppCompatActivity)ParentActivity).SupportActionBar.SetDisplayShowCustomEnabled(false);
            ((AppCompatActivity)ParentActivity).SupportActionBar.SetDisplayShowTitleEnabled(true);
            ((AppCompatActivity)ParentActivity).SupportActionBar.Title = ViewModel.Advert.Website;
            
        }

        protected override int FragmentId
        {
            get { return Resource.Layout.open_advert_view; }
        }

        /// <summary>
        /// Request code that ties the chooser started in OnCreateView to its result in
        /// OnActivityResult.
        /// </summary>
        private static int FILECHOOSER_RESULTCODE = 1;
        #region override methods

        /// <summary>
        /// Results with other request codes, or with no pending callback, are ignored. A cancelled
        /// pick or missing data passes null to the callback; otherwise a one-element array is
        /// passed, holding the URI parsed again from its string. For example, if the user cancels,
        /// resultCode is not Ok and OnReceiveValue(null) runs. The callback is cleared afterwards
        /// so it is answered only once.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == FILECHOOSER_RESULTCODE)
            {
                if (null == this.mUploadMessage)
                {
                    return;
                }

                var dataResult = data == null || resultCode != (int)Android.App.Result.Ok ? null : data.Data;
                Android.Net.Uri[] resultUri = null;
                if (dataResult != null)
                {
                    resultUri = new Android.Net.Uri[1];
                    Android.Net.Uri uri = Android.Net.Uri.Parse(dataResult.ToString());
                    resultUri[0] = uri;
                }
                mUploadMessage.OnReceiveValue(resultUri);
                mUploadMessage = null;

            }



        }

        /// <summary>
        /// The upload callback waiting for a chooser result; set by the chooser callbacks and
        /// cleared after delivery.
        /// </summary>
        private IValueCallback mUploadMessage;

        public override void OnPause()
        {
            base.OnPause();
            if(_webView != null)
            {
                string url = _webView.Url;
                Android.OS.Bundle bundle = new Android.OS.Bundle();
                bundle.PutString("url", url);
                _webView.SaveState(bundle);
            }
        }

        /// <summary>
        /// Runs each time the menu is prepared and attaches new listeners to both items, each
        /// routed to OnAddItemClicked. The favourite item's check state comes from
        /// Advert.IsFavourite, its visibility from IsFavouriteAdvertActive, and its icon follows
        /// the check state.
        /// </summary>
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            IMenuItem shareItem = menu.FindItem(Resource.Id.action_share);
            IMenuItem favoriteItem = menu.FindItem(Resource.Id.action_favourite);

            shareItem.SetOnMenuItemClickListener(new DelegatedMenuItemListener(OnAddItemClicked));
            favoriteItem.SetOnMenuItemClickListener(new DelegatedMenuItemListener(OnAddItemClicked));

            favoriteItem.SetChecked(ViewModel.Advert.IsFavourite);

            if (ViewModel.IsFavouriteAdvertActive)
            {
                favoriteItem.SetVisible(true);
            }
            else
            {
                favoriteItem.SetVisible(false);
            }
            UpdateFavoriteIcon(favoriteItem);
            base.OnPrepareOptionsMenu(menu);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.open_advert_acction_items, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// The favourite item flips its own check state, updates the icon, sets Advert.IsFavourite
        /// to match and publishes the same save message in both cases. Any other item is treated as
        /// share, and exceptions from the share command are logged. Returns true in every case, so
        /// the click is always consumed.
        /// </summary>
        private bool OnAddItemClicked(IMenuItem menuItem)
        {


            if (menuItem.ItemId == Resource.Id.action_favourite)
            {
                menuItem.SetChecked(!menuItem.IsChecked);
                UpdateFavoriteIcon(menuItem);

                if (menuItem.IsChecked)
                {
                    ViewModel.Advert.IsFavourite = true;
                    VALLAREN.BL.Core.Utils.Messenger.Publish(new FavouriteAdvertSaveMessage(this, ViewModel.Advert, ViewModel));
                }
                else
                {
                    ViewModel.Advert.IsFavourite = false;
                    VALLAREN.BL.Core.Utils.Messenger.Publish(new FavouriteAdvertSaveMessage(this, ViewModel.Advert, ViewModel));
                }
                if(FacebookSdk.IsInitialized)
                {
                    AppEventsLogger logger = AppEventsLogger.NewLogger(Activity);
                    logger.LogEvent("FB_click_Save_Job");
                }
            }
            else
            {
                LogMsg("ViewModel.ShareUrl.Execute(null)");
                try
                {
                    ViewModel.ShareUrl.Execute(null);
                }
                catch (System.Exception ex)
                {
                    LogMsg("some exception during finish call, ex: " + ex.Message);
                }
            }

            return true;
        }

        /// <summary>
        /// Chooses the active or inactive favourites drawable from the item's current check state.
        /// </summary>
        private void UpdateFavoriteIcon(IMenuItem menuItemFavorite)
        {
            if (menuItemFavorite.IsChecked)
            {
                menuItemFavorite.SetIcon(ContextCompat.GetDrawable(this.ParentActivity, Resource.Drawable.action_favourites_active));
            }
            else
            {
                menuItemFavorite.SetIcon(ContextCompat.GetDrawable(this.ParentActivity, Resource.Drawable.action_favourites_unActive));
            }
        }

        #endregion
    }

    /// <summary>
    /// Runs the share command whenever a share target is picked, and returns false so the selection
    /// is not reported as handled.
    /// </summary>
    internal class MyShareTargetSelectedListener : Java.Lang.Object, ShareActionProvider.IOnShareTargetSelectedListener
    {
        OpenAdvertViewModel ViewModel;

        public MyShareTargetSelectedListener(OpenAdvertViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public bool OnShareTargetSelected(ShareActionProvider source, Android.Content.Intent intent)
        {
            ViewModel.ShareUrl.Execute(null);
            return false;
        }
    }

    /// <summary>
    /// Casts the held view model to OpenAdvertViewModel to run its share command; any exception,
    /// including a failed cast, is logged at debug level and false is returned.
    /// </summary>
    internal class ObservableShareListener : Java.Lang.Object, ShareActionProvider.IOnShareTargetSelectedListener
    {
        private readonly MvxViewModel _viewModel;

        public ObservableShareListener(MvxViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public bool OnShareTargetSelected(ShareActionProvider p0, Android.Content.Intent p1)
        {
            try
            {
                ((OpenAdvertViewModel)_viewModel).ShareUrl.Execute(null);
            }
            catch (System.Exception ex)
            {
                Android.Util.Log.Debug(GetType().Name, ex.Message);
            }
            return false;
        }
    }

    /// <summary>
    /// Adapts a managed delegate to Android's menu-item click listener; a null delegate is rejected
    /// at construction, and the delegate's result tells Android whether the click was consumed.
    /// </summary>
    internal class DelegatedMenuItemListener : Java.Lang.Object, IMenuItemOnMenuItemClickListener
    {
        private readonly System.Func<IMenuItem, bool> handler;

        public DelegatedMenuItemListener(System.Func<IMenuItem, bool> handler)
        {
            if (handler == null)
                throw new System.ArgumentNullException("handler");

            this.handler = handler;
        }

        public bool OnMenuItemClick(IMenuItem item)
        {
            return handler(item);
        }
    }
}
