/*
 * Shows the user's recent searches in a RecyclerView fed by the view model's ListSearches. It
 * switches between the list, an empty-state container and a no-connection panel as the view model
 * raises property changes. Every touch on the list also passes through a gesture detector. A
 * single tap opens the advert list for that search, while a long press starts a contextual action
 * mode in which taps toggle rows and the delete item removes the selected searches through
 * RemoveCommand. Badge-count changes are sent to the parent HomeFragment. A scroll listener moves
 * a HomeFragment's app bar by the distance it is given.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Adapter;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Binding;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Core.ViewModels;
using MvvmCross.Localization;
using MvvmCross.Droid.Support.V7.RecyclerView;
using Android.Support.V7.Widget;
using Android.Support.V4.View;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using Android.Animation;
using Android.Support.Design.Widget;
using MvvmCross.Plugins.Messenger;
using Android.Views.Animations;
using System.ComponentModel;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Binding.Droid.BindingContext;
using Android.Support.V7.View;
using Android.Support.V7.App;
using ME.Leolin.Shortcutbadger;
using ActionMode = Android.Support.V7.View.ActionMode;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    [Register("jr.ui.droid.views.fragments.RecentSearchesView")]
    [MvxFragment(typeof(MainViewModel), Resource.Id.jobSearch_frame, true)]
    public class RecentSearchesView : BaseFragment<RecentSearchesViewModel>, RecyclerView.IOnItemTouchListener, ActionMode.ICallback
    {
        #region Attributs

        public MvxRecyclerView _listView;
        public RecentSearchesListAdapter _adapter;
        Android.Support.V7.Widget.LinearLayoutManager linearLayoutManager;
        private RelativeLayout NoConnectionContainer;
        /// <summary>
        /// Static, so every instance shares it, and each OnCreateView overwrites it with the newest
        /// view's widget.
        /// </summary>
        public static RelativeLayout _babyContainer;
        private CustomTextView _emptyTitle;
        private CustomTextView _emptyDescription;
        private CustomTextView _noConnectionText;
        static CustomButtonView _goToSearch;
        Android.Support.V4.View.GestureDetectorCompat GestureDetector;
        public ActionMode actionMode;
        #endregion

        #region Methods Override
        /// <summary>
        /// When the fragment's visibility hint changes, any open action mode is ended, which runs
        /// OnDestroyActionMode and clears the selection.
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

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            NoConnectionContainer = view.FindViewById<RelativeLayout>(Resource.Id.noConnectionContainer);
            _emptyTitle = view.FindViewById<CustomTextView>(Resource.Id.empty_title);
            _emptyDescription =  view.FindViewById<CustomTextView>(Resource.Id.empty_description);
            _babyContainer = view.FindViewById<RelativeLayout>(Resource.Id.babyContainer);
            _goToSearch = view.FindViewById<CustomButtonView>(Resource.Id.gotoSearch);

            // Texts come from the view model's TextSource by key.
            _emptyTitle.Text = ViewModel.TextSource.GetText("EmptyRecentSearchesText");
            _emptyDescription.Text = ViewModel.TextSource.GetText("OnBoardingDescription2");
            _noConnectionText = (CustomTextView)view.FindViewById(Resource.Id.noConnectionText);
            _noConnectionText.Text = ViewModel.TextSource.GetText("NetworkError");
            _listView = view.FindViewById<MvxRecyclerView>(Resource.Id.recentSearches_listView);


            linearLayoutManager = new LinearLayoutManager(ParentActivity);
            _listView.AddItemDecoration(new FavouriteItemLineDecorator());
            _listView.SetLayoutManager(linearLayoutManager);
            _listView.ItemsSource = ViewModel.ListSearches;
            _adapter = new RecentSearchesListAdapter(this.BindingContext as IMvxAndroidBindingContext);
            _listView.Adapter = _adapter;

            // Tells the RecyclerView that item changes do not alter its own size, so it can skip a
            // full relayout.
            _listView.HasFixedSize = true;

            // These subscriptions are removed in OnDestroyView. Because the instance is retained
            // and OnCreateView runs again for each new view, removing them stops handlers from
            // piling up.
            ViewModel.PropertyChanged += HandlePropertyChanged;
            _goToSearch.Click += _goToSearch_Click;
            // The fragment itself intercepts item touches and feeds each one to GestureDetector,
            // whose listener decides between tap, long press and toggling.
            _listView.AddOnItemTouchListener(this);
            GestureDetector = new GestureDetectorCompat(ParentActivity, new RecyclerViewOnGestureListener(this, ViewModel));

            // Hides the keyboard 200 ms after the view is built. If the fragment has been detached
            // by then, the top activity is used instead; both casts throw unless that activity is
            // a HomeView.
            new Handler().PostDelayed(() =>
            {
               
                if (ParentActivity != null)
                {
                    ((HomeView)ParentActivity).HideSoftKeyboard();
                }
                else
                {
                    ((HomeView)(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity)).HideSoftKeyboard();
                }

            }, 200);



            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            ViewModel.PropertyChanged -= HandlePropertyChanged;
            _goToSearch.Click -= _goToSearch_Click;
        }
        #endregion

        private void _goToSearch_Click(object sender, EventArgs e)
        {
            ViewModel.GoToAdvertListWithoutParametersCommand.Execute();
        }

        #region Methods private

        /// <summary>
        /// Reconnecting only hides the no-connection panel. The list and empty-state visibility are
        /// restored separately by CheckVisibility.
        /// </summary>
        private void CheckLayout(Boolean IsDisconnected)
        {
            if (IsDisconnected)
            {
                NoConnectionLayout();
            }
            else
            {
                NoConnectionContainer.Visibility = ViewStates.Gone;
            }
        }

        public void CheckVisibility()
        {
            if (ViewModel.IsRecentSearchesExist)
            {
                ShowLayout();
            }
            else
            {
                HideLayout();
            }
        }

        public void NoConnectionLayout()
        {
            NoConnectionContainer.Visibility = ViewStates.Visible;
            _babyContainer.Visibility = ViewStates.Gone;
            _listView.Visibility = ViewStates.Gone;
        }

        public void HideLayout()
        {
            _babyContainer.Visibility = ViewStates.Visible;
            _listView.Visibility = ViewStates.Gone;
            //search button text
            _goToSearch.Text = ViewModel.TextSource.GetText("EmptyRecentSearchesButton").ToUpper();
        }

        public void ShowLayout()
        {
            _babyContainer.Visibility = ViewStates.Gone;
            _listView.Visibility = ViewStates.Visible;
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each property name is checked on its own, and only the view model's current values
            // are read.
            if (e.PropertyName.Equals("IsDisconnected"))// when change with viewmodel
            {
                CheckLayout(ViewModel.IsDisconnected);
            }
            // Negative badge values are ignored.
            if (e.PropertyName.Equals("BadgeValue") && ViewModel.BadgeValue >= 0)
            {
                UpdateHotCount();
            }
            if (e.PropertyName.Equals("IsRecentSearchesExist"))
            {
                CheckVisibility();
            }

        }
        public void UpdateHotCount()
        {
            int count = ViewModel.BadgeValue;

            // A count of 0 hides the recent badge; any positive count, for example 3, shows it
            // with that number through UpdateRecentBadge(true, 3). ParentFragment must be a
            // HomeFragment, or the cast throws.
            if (count == 0)
            {
                ((HomeFragment)ParentFragment).UpdateRecentBadge(false, 0);
            }
            else
            {
                ((HomeFragment)ParentFragment).UpdateRecentBadge(true, count);
            }
        }

        /// <summary>
        /// The action bar title names the search while exactly one row is selected, also after a
        /// deselect leaves one.
        /// </summary>
        public void myToggleSelection(int idx)
        {
            _adapter.toggleSelection(idx);
            if (_adapter.getSelectedItemCount() == 1)
            {
                var search = _adapter.GetSelectedSearches(_adapter.getSelectedItems()[0]);
                // The title is built from the search's what and where parts joined by a space.
                actionMode.Title = search.SearchWhat + " " + search.SearchWhere;

            }
        }

        #endregion

        #region GestureImplementation

        public bool OnInterceptTouchEvent(RecyclerView recyclerView, MotionEvent @event)
        {
            GestureDetector.OnTouchEvent(@event);
            // Returning false leaves the touch with the RecyclerView, so the gesture detector only
            // observes it.
            return false;
        }

        public void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {

        }

        public void OnTouchEvent(RecyclerView recyclerView, MotionEvent @event)
        {

        }

        public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_delete:
                    {
                        // retrieve selected items and delete them out
                        List<int> selectedItem = _adapter.getSelectedItems();
                        // Positions are removed from the last selected to the first, so that, for
                        // an ascending list, removing one row does not shift the positions still
                        // waiting.
                        for (int i = selectedItem.Count - 1; i >= 0; i--)
                        {
                            Int32 position = selectedItem[i];

                            ViewModel.RemoveCommand.Execute(position);

                            if (actionMode != null)
                            {
                                actionMode.Finish();
                            }
                        }
                        return true;
                    }
            }
            return false;
        }

        public bool OnCreateActionMode(ActionMode mode, IMenu menu)
        {
            // The inflated accent_menu supplies the menu_delete item that OnActionItemClicked
            // handles.
            mode.MenuInflater.Inflate(Resource.Menu.accent_menu, menu);
            return true;
        }

        public void OnDestroyActionMode(ActionMode mode)
        {
            // Clearing the reference lets the next long press start a fresh mode, because Toggle
            // tests actionMode for null.
            actionMode = null;
            _adapter.clearSelections();
        }

        public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
        {
            // False tells the framework the menu was not changed.
            return false;
        }


        #endregion

        #region implement recicler view

        protected override int FragmentId
        {
            get { return Resource.Layout.view_recent_searches; }
        }
        #endregion
    }

    class RecyclerViewOnGestureListener : GestureDetector.SimpleOnGestureListener
    {
        private RecentSearchesViewModel ViewModel;
        private RecentSearchesView Context;

        /// <summary>
        /// Set when Toggle opens action mode and cleared when the last selected row is toggled off.
        /// While it is set, taps toggle rows instead of opening them.
        /// </summary>
        private bool isLongPressedActivated = false;

        public RecyclerViewOnGestureListener(RecentSearchesView context, RecentSearchesViewModel viewModel)
        {
            ViewModel = viewModel;
            Context = context;
        }

        public override bool OnSingleTapConfirmed(MotionEvent e)
        {
            View childView = Context._listView.FindChildViewUnder(e.GetX(), e.GetY());
            int position = Context._listView.GetChildAdapterPosition(childView);

            // A negative position means no row lay under the touch, so the tap is ignored.
            if (position >= 0)
            {
                if (isLongPressedActivated && Context.actionMode != null)
                {
                    Toggle(position);
                }
                else
                {
                    //Remove badge value
                    try
                    {
                        // Clears the launcher icon badge. A ShortcutBadgeException, thrown when
                        // the badge cannot be removed, is swallowed so that opening the search
                        // still happens.
                        ShortcutBadger.RemoveCountOrThrow(Context.Context);

                    }
                    catch (ShortcutBadgeException)
                    {
                    }


                    // Opens the advert list for the search at the tapped position.
                    ViewModel.ShowAdvertListViewCommand.Execute(Context._adapter.GetSelectedSearches(position));
                }
            }
            return base.OnSingleTapConfirmed(e);
        }

        public override void OnLongPress(MotionEvent e)
        {
            View childView = Context._listView.FindChildViewUnder(e.GetX(), e.GetY());
            int position = Context._listView.GetChildAdapterPosition(childView);
            Toggle(position);
            base.OnLongPress(e);
        }

        private void Toggle(int position)
        {
            if (position >= 0)
            {
                if (Context.actionMode == null)
                {
                    // The fragment is passed as the ActionMode callback, so OnCreateActionMode
                    // inflates the delete menu and OnDestroyActionMode resets the state later.
                    Context.actionMode = ((AppCompatActivity)Context.ParentActivity).StartSupportActionMode(Context);

                    isLongPressedActivated = true;
                    {
                        Context.myToggleSelection(position);
                    }
                }
                else
                {
                    // In action mode, a tap or long press toggles the row, and the whole mode ends
                    // once no row is left selected.
                    Context.myToggleSelection(position);
                    if (Context._adapter.getSelectedItemCount() == 0)
                    {
                        Context.actionMode.Finish();
                        isLongPressedActivated = false;
                    }
                }
            }
        }
    }

    internal class RecentSearchRecyclerViewOnScrollListener : AbstractRecentSearchRecyclerViewOnScrollListener
    {
        private HomeFragment Context;

        /// <summary>
        /// The base listener receives HomeFragment's host activity, and the fragment is kept for
        /// onMoved.
        /// </summary>
        public RecentSearchRecyclerViewOnScrollListener(HomeFragment context) : base(context.ParentActivity)
        {
            this.Context = context;
        }

        public override void onMoved(int distance)
        {
            // Moves the app bar up by the given distance; for example, 120 animates TranslationY
            // to -120, and each call starts a new animation.
            Context.AppBarLayout.Animate().TranslationY(-distance).SetInterpolator(new AccelerateInterpolator()).Start();
        }
    }
}
