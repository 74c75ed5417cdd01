/*
 * Shows the user's saved adverts in a recycler list and switches between that list, an empty-state
 * panel and a no-connection panel as the view model's IsFavouritesExist and IsDisconnected
 * properties change. Every touch on the list goes to a gesture detector through the item-touch
 * listener. A confirmed tap opens the advert's Url in a Custom Tab, or offers to unsave an expired
 * advert. A long press starts a contextual action mode for selecting rows and deleting them. The
 * Custom Tabs intent is built once in OnCreateView, with share and save entries that broadcast to
 * ActionBroadCastReceiver, and unsaving always sets IsFavourite to false and publishes a
 * FavouriteAdvertSaveMessage.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.CustomTabs;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Adapter;
using VALLAREN.UI.Droid.Controls;
using VALLAREN.UI.Droid.Helpers;
using VALLAREN.UI.Droid.Receivers;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
using System;
using System.Collections.Generic;
using ActionMode = Android.Support.V7.View.ActionMode;
using Uri = Android.Net.Uri;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    [MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("jr.ui.droid.views.fragments.FavouriteAdvertView")]
    public class FavouriteAdvertView : BaseFragment<FavouriteAdvertViewModel>, RecyclerView.IOnItemTouchListener, ActionMode.ICallback, CustomTabActivityHelper.ICustomTabFallback
    {
        private LinearLayoutManager linearLayoutManager;
        public MvxRecyclerView listView { get; set; }
        public FavouriteAdvertAdapter adapter { get; set; }
        public RelativeLayout _starContainer;
        private CustomButtonView _searchButton;
        private RelativeLayout NoConnectionContainer;
        private CustomTextView _emptyTitle;
        private CustomTextView _emptyDescription;
        /// <summary>
        /// Replaced with a new detector and listener after a delete, which resets the listener's
        /// selection flag.
        /// </summary>
        GestureDetectorCompat GestureDetector;
        /// <summary>
        /// Non-null only while the contextual selection mode is open; OnDestroyActionMode sets it
        /// back to null.
        /// </summary>
        public ActionMode actionMode;
        private CustomTabsIntent CustomTabsIntent;
        private CustomTabsIntent.Builder builder;
        private CustomTabActivityHelper CustomTabActivityHelper;

        private const String ACTION_CUSTOM_TABS_CONNECTION = "android.support.customtabs.action.CustomTabsService";

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base call supplies the inflated view, and every FindViewById below depends on
            // it.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Created before GetSession is called on it below, and before OnStart binds the tabs
            // service.
            CustomTabActivityHelper = new CustomTabActivityHelper();

            NoConnectionContainer = view.FindViewById<RelativeLayout>(Resource.Id.no_connection_container);
            listView = (MvxRecyclerView)view.FindViewById(Resource.Id.searches_list);
            linearLayoutManager = new LinearLayoutManager(ParentActivity);
            listView.SetLayoutManager(linearLayoutManager);
            listView.ItemsSource = ViewModel.FavouriteAdvertList;
            // Rows come in more than one template type; Toggle never selects header rows.
            listView.ItemTemplateSelector = new FavouriteAdvertAdapter.MultiFavouriteItemTemplateModelTemplateSelector();
            _starContainer = view.FindViewById<RelativeLayout>(Resource.Id.star_container);
            _searchButton = view.FindViewById<CustomButtonView>(Resource.Id.search_button);
            _emptyTitle = view.FindViewById<VALLAREN.UI.Droid.Controls.CustomTextView>(Resource.Id.empty_list_title);
            _emptyDescription = view.FindViewById<CustomTextView>(Resource.Id.empty_list_description);
            _emptyTitle.Text = ((BaseViewModel)ViewModel).TextSource.GetText("EmptyFavouriteListText");
            _emptyDescription.Text = ((BaseViewModel)ViewModel).TextSource.GetText("OnBoardingDescription4");
            adapter = new FavouriteAdvertAdapter(ParentActivity, (MvvmCross.Binding.Droid.BindingContext.IMvxAndroidBindingContext)BindingContext);
            listView.Adapter = (IMvxRecyclerAdapter)adapter;
            listView.HasFixedSize = true;
            _searchButton.Click += _searchButton_Click;

            // Removed again in OnDestroyView, so the view model stops calling into a view that no
            // longer exists.
            this.ViewModel.PropertyChanged += HandlePropertyChanged;
            // Every touch on the list reaches OnInterceptTouchEvent, which passes it on to
            // GestureDetector.
            listView.AddOnItemTouchListener(this);
            listView.AddItemDecoration(new FavouriteItemLineDecorator());
            GestureDetector = new GestureDetectorCompat(ParentActivity, new RecyclerViewOnGestureListener(this, ViewModel));
            // All builder settings, including the menu item and the action button added by the two
            // prepare methods, must be applied before Build is called below.
            builder = new CustomTabsIntent.Builder(CustomTabActivityHelper.GetSession());
            builder.SetToolbarColor((int)Color.Rgb((byte)(0), (byte)(0), (byte)(0)));
            builder.SetShowTitle(true);
            builder.SetCloseButtonIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.ic_arrow_back_black_24dp));
            builder.SetStartAnimations(ParentActivity, Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
            builder.SetExitAnimations(ParentActivity, Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
            prepareMenuItems();
            prepareActionButton();
            CustomTabsIntent = builder.Build();
            // The keep-alive extra is added to the intent that was already built, not to the
            // builder.
            CustomTabsHelper.AddKeepAliveExtra(ParentActivity, CustomTabsIntent.Intent);
            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
            // Binds each time the fragment starts; the matching unbind is in OnDestroyView.
            CustomTabActivityHelper.BindCustomTabsService(ParentActivity);
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // The branch matches the button text set in HideLayoutList: confirmed users search,
            // and other users are sent to sign up.
            if (ViewModel.IsConfirmed)
                ViewModel.GoToAdvertListWithoutParametersCommand.Execute();
            else
                ViewModel.BaseGoToSignUpCommand.Execute();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            ViewModel.PropertyChanged -= this.HandlePropertyChanged;
            _searchButton.Click -= _searchButton_Click;
            CustomTabActivityHelper.UnbindCustomTabsService(ParentActivity);
        }

        /// <summary>
        /// Any change of the visibility hint, to true or false, finishes an open action mode, and
        /// OnDestroyActionMode then clears the selections.
        /// </summary>
        public override bool UserVisibleHint
        {
            set
            {
                base.UserVisibleHint = value;
                if (actionMode != null)
                {
                    actionMode.Finish();
                }
            }
        }

        protected override int FragmentId => Resource.Layout.FavouriteListView;

        /// <summary>
        /// Turns taps on the list into opening an advert, or into selection toggles while selection
        /// mode is active; isLongPressedActivated records whether that mode is on.
        /// </summary>
        private class RecyclerViewOnGestureListener : GestureDetector.SimpleOnGestureListener
        {
            private FavouriteAdvertViewModel ViewModel;
            private FavouriteAdvertView Context;
            public bool isLongPressedActivated = false;

            public RecyclerViewOnGestureListener(FavouriteAdvertView context, FavouriteAdvertViewModel viewModel)
            {
                ViewModel = viewModel;
                Context = context;
            }

            public override bool OnSingleTapConfirmed(MotionEvent e)
            {
                View view = Context.listView.FindChildViewUnder(e.GetX(), e.GetY());
                int position = Context.listView.GetChildAdapterPosition(view);
                // A tap that maps to no adapter position is ignored.
                if (position >= 0)
                {
                    // While selection mode is open, a tap adds or removes the row instead of
                    // opening it.
                    if (isLongPressedActivated && Context.actionMode != null)
                    {
                        Toggle(position);
                    }
                    else
                    {
                        AdvertObjectView advert = Context.adapter.GetSelectedSearches(position).Item;

                        // An advert without a Website returns false here, so the base handler is
                        // not called for it.
                        if (advert.Website == null)
                        {
                            return false;
                        }

                        if (!advert.IsExpired)
                        {
                            // Stored so that OpenUri can show this advert if the Custom Tab cannot
                            // be used.
                            ViewModel._advert = advert;
                            Uri uri = Uri.Parse(advert.Url);
                            // The fragment is passed as the ICustomTabFallback, so the helper can
                            // call OpenUri below.
                            CustomTabActivityHelper.OpenCustomTab(Context.ParentActivity, Context.CustomTabsIntent, uri, Context);
                        }
                        else
                        {
                            // An expired advert is not opened; instead a dialog offers to remove
                            // it from the favourites.
                            AlertDialog.Builder alert = new AlertDialog.Builder(Context.Context);
                            alert.SetTitle("");
                            alert.SetMessage(ViewModel.TextSource.GetText("FavouriteAdExpiredClick"));
                            alert.SetPositiveButton("Ok", (s, ev) =>
                            {
                                // Unsaves the advert, then CheckVisibility decides again between
                                // showing the list and the empty state.
                                advert.IsFavourite = false;
                                Utils.Messenger.Publish(new FavouriteAdvertSaveMessage(this, advert, ViewModel));
                                Context.CheckVisibility();
                                // The analytics event is logged only when the Facebook SDK has
                                // been initialized.
                                if (Xamarin.Facebook.FacebookSdk.IsInitialized)
                                    Xamarin.Facebook.AppEvents.AppEventsLogger.NewLogger(Context.Context).LogEvent("FB_click_Save_Job");
                            });
                            alert.SetNegativeButton("Cancel", (s, ev) => { });
                            alert.Show();
                        }
                    }
                }
                return base.OnSingleTapConfirmed(e);
            }

            public override void OnLongPress(MotionEvent e)
            {
                // A long press selects the pressed row, and opens the action mode if it is not
                // already open.
                View view = Context.listView.FindChildViewUnder(e.GetX(), e.GetY());
                int position = Context.listView.GetChildAdapterPosition(view);
                Toggle(position);
                base.OnLongPress(e);
            }


            /// <summary>
            /// Ignores negative positions and header rows, and starts the action mode lazily. If
            /// the toggle leaves nothing selected, the mode is finished and the flag is cleared.
            /// For example, with one row selected, a long press on that same row gives a count of 0
            /// and the row is unselected, so the mode closes.
            /// </summary>
            private void Toggle(int position)
            {
                if (position >= 0 && Context.adapter.GetSelectedSearches(position).Type != MultiItemTemplateFavouriteModel.MultiItemTemplateFavourite.HeaderView)
                {
                    if (Context.actionMode == null)
                        Context.actionMode = ((Android.Support.V7.App.AppCompatActivity)Context.ParentActivity).StartSupportActionMode(Context);

                    Context.myToggleSelection(position);

                    if (Context.adapter.getSelectedItemCount() == 0 && !Context.adapter.GetSelectedSearches(position).IsSelected)
                    {
                        Context.actionMode.Finish();
                        isLongPressedActivated = false;
                    }
                    else
                    {
                        isLongPressedActivated = true;
                    }
                }

            }
        }

        /// <summary>
        /// Shows the list when favourites exist and otherwise hands over to HideLayoutList for the
        /// empty state.
        /// </summary>
        public void CheckVisibility()
        {
            if (ViewModel.IsFavouritesExist)
            {
                _starContainer.Visibility = ViewStates.Gone;
                listView.Visibility = ViewStates.Visible;
            }
            else
            {
                HideLayoutList();
            }
        }

        public void HideLayoutList()
        {
            // Does nothing until _starContainer has been found in OnCreateView.
            if (_starContainer != null)
            {
                _starContainer.Visibility = ViewStates.Visible;
                listView.Visibility = ViewStates.Gone;
                // The label is upper-cased text from TextSource and matches the branch that
                // _searchButton_Click takes.
                _searchButton.Text = ViewModel.IsConfirmed ? ViewModel.TextSource.GetText("EmptyRecentSearchesButton").ToUpper() : ViewModel.TextSource.GetText("SignUp").ToUpper();
            }
        }


        private void HandlePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Both the change to disconnected and the change back to connected are handled, so
            // CheckLayout can show or hide the no-connection panel.
            if (e.PropertyName.Equals("IsDisconnected"))
            {

                CheckLayout(ViewModel.IsDisconnected);
            }

            // The empty state is decided again each time favourites appear or disappear.
            if (e.PropertyName.Equals("IsFavouritesExist"))
            {
                CheckVisibility();
            }
        }

        /// <summary>
        /// When disconnected, only the no-connection panel is shown. When connected, both panels
        /// are hidden first and CheckVisibility then shows either the list or the empty state.
        /// </summary>
        private void CheckLayout(bool IsDisconnected)
        {
            if (IsDisconnected)
            {
                NoConnectionContainer.Visibility = ViewStates.Visible;
                listView.Visibility = ViewStates.Gone;
                _starContainer.Visibility = ViewStates.Gone;
            }
            else
            {
                NoConnectionContainer.Visibility = ViewStates.Gone;
                _starContainer.Visibility = ViewStates.Gone;
                CheckVisibility();
            }
        }

        /// <summary>
        /// The title uses the singular text for 1 item and the plural text for more than 1; for
        /// example, 3 items give "3 " followed by MoreJobsSelectedText. At 0 the title is left as
        /// it is, because Toggle then finishes the mode.
        /// </summary>
        public void myToggleSelection(int idx)
        {
            adapter.toggleSelection(idx);
            if (adapter.getSelectedItemCount() == 1)
            {
                actionMode.Title = adapter.getSelectedItemCount() + " " + ViewModel.TextSource.GetText("OneJobSelectedText");
            }
            else if (adapter.getSelectedItemCount() > 1)
            {
                actionMode.Title = adapter.getSelectedItemCount() + " " + ViewModel.TextSource.GetText("MoreJobsSelectedText");
            }
        }

        /// <summary>
        /// Returns false, so the touch still reaches the RecyclerView for scrolling; the detector
        /// only watches the events.
        /// </summary>
        public bool OnInterceptTouchEvent(RecyclerView recyclerView, MotionEvent @event)
        {
            GestureDetector.OnTouchEvent(@event);
            return false;
        }

        public void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            Android.Util.Log.Debug("ShortcutBadge", "Unable to update bdge");
        }

        public void OnTouchEvent(RecyclerView recyclerView, MotionEvent @event)
        {
            Android.Util.Log.Debug("ShortcutBadge", "Unable to update bdge");
        }

        private void prepareMenuItems()
        {
            var intent = new Intent(ParentActivity, typeof(ActionBroadCastReceiver));
            intent.SetAction("com.landerex.SHARE_ADVERT");
            // Both pending intents use request code 0 and flags 0, and they stay separate only
            // because their intent actions differ.
            var menuItemPendingIntent = PendingIntent.GetBroadcast(ParentActivity.ApplicationContext, 0, intent, 0);
            builder.AddMenuItem(ViewModel.TextSource.GetText("ShareTitle"), menuItemPendingIntent);
        }

        private void prepareActionButton()
        {
            var intent = new Intent(ParentActivity, typeof(ActionBroadCastReceiver));
            intent.SetAction("com.landerex.SAVE_ADVERT");
            var pendingIntent = PendingIntent.GetBroadcast(ParentActivity, 0, intent, 0);
            var icon = BitmapFactory.DecodeResource(Resources, Resource.Drawable.save1);
            builder.SetActionButton(icon, "save", pendingIntent);
        }

        /// <summary>
        /// Only the delete item is handled, and the removal waits for the confirmation dialog. The
        /// selected positions are captured when the dialog is built, and they are walked from
        /// highest to lowest, which keeps lower positions valid if rows are removed during the
        /// loop.
        /// </summary>
        bool ActionMode.ICallback.OnActionItemClicked(ActionMode mode, Android.Views.IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.delete_favourite:
                    List<int> selectedItemPositions = adapter.getSelectedItems();
                    AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
                    alert.SetTitle("");
                    alert.SetMessage(ViewModel.TextSource.GetText("FavouriteMessageDeleteConfirm"));
                    alert.SetPositiveButton(Android.Resource.String.Ok, (s, ev) =>
                    {
                        for (int i = selectedItemPositions.Count - 1; i >= 0; i--)
                        {
                            int position = selectedItemPositions[i];
                            AdvertObjectView advert = adapter.GetSelectedSearches(position).Item;
                            advert.IsFavourite = false;
                            Utils.Messenger.Publish(new FavouriteAdvertSaveMessage(this, advert, ViewModel));
                        }
                        actionMode.Finish();
                        // The old detector is disabled and a new one with a fresh listener is
                        // built, so isLongPressedActivated starts out false again.
                        GestureDetector.IsLongpressEnabled = false;
                        GestureDetector = new GestureDetectorCompat(ParentActivity, new RecyclerViewOnGestureListener(this, ViewModel));
                    });
                    alert.SetNegativeButton(Android.Resource.String.Cancel, (s, ev) => { });
                    alert.Show();

                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returning true lets the mode start with the favourite context menu.
        /// </summary>
        bool ActionMode.ICallback.OnCreateActionMode(ActionMode mode, Android.Views.IMenu menu)
        {
            mode.MenuInflater.Inflate(Resource.Menu.favourite_action_context_menu, menu);
            return true;
        }

        /// <summary>
        /// Clearing the field lets Toggle start a new mode on the next long press.
        /// </summary>
        void ActionMode.ICallback.OnDestroyActionMode(ActionMode mode)
        {
            actionMode = null;
            adapter.clearSelections();
        }

        /// <summary>
        /// Returning false means the menu is not changed after it is created.
        /// </summary>
        bool ActionMode.ICallback.OnPrepareActionMode(ActionMode mode, Android.Views.IMenu menu)
        {
            return false;
        }

        /// <summary>
        /// Called through ICustomTabFallback. The uri argument is not used; the advert stored at
        /// tap time is shown through the view model's command instead.
        /// </summary>
        public void OpenUri(Activity activity, Uri uri)
        {       
            ViewModel.IsChromeAvailable = true;
            ViewModel.BaseShowAdvertViewCommand.Execute(ViewModel._advert);                       
        }
    }
}
