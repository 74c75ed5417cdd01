/*
 * Raises LoadMoreEvent when the user scrolls down near the end of a list laid out by a
 * LinearLayoutManager. OnScrolled compares the last visible position with the layout manager's
 * item count, and after firing it sets the loading flag so that one approach to the end fires
 * once. The flag clears when the item count grows past the count seen last, or when scrolling goes
 * idle. The adapter is read only for its item count, which keeps short lists from firing.
 */
using System;

using Android.Content;

using Android.Support.V7.Widget;
using MvvmCross.Droid.Support.V7.RecyclerView;

namespace VALLAREN.UI.Droid.Adapter
{
    public class AdvertRecyclerViewOnScrollListener : RecyclerView.OnScrollListener
    {
        public delegate void LoadMoreEventHandler(object sender, EventArgs e);

        // Event declaration.
        // Uses the generic EventHandler delegate.
        public event EventHandler LoadMoreEvent;

        /// <summary>
        /// Set after LoadMoreEvent fires and cleared by new items or an idle scroll state; it is
        /// public so the owner can read or reset it.
        /// </summary>
        public bool loading =
                        false;

        /// <summary>
        /// Static, so the value is shared by every instance of this listener.
        /// </summary>
        private static int VISIBLE_THRESHOLD = 5;
        /// <summary>
        /// Static as well, so the last seen item count carries over between listener instances and
        /// lists.
        /// </summary>
        private static int previousTotalItemCount = 0;

        private LinearLayoutManager LayoutManager;
        private MvxRecyclerAdapter Adapter;

        public AdvertRecyclerViewOnScrollListener(LinearLayoutManager layoutManager,  MvxRecyclerAdapter adapter)
        {
            this.LayoutManager = layoutManager;
            Adapter = adapter;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            // Only downward scrolls with a positive dy are checked; upward scrolls and dy of 0
            // skip straight to the base call.
            if (dy > 0)
            {
                int lastVisiblePosition = 0;
                int totalItemCount = LayoutManager.ItemCount;
                lastVisiblePosition = LayoutManager.FindLastVisibleItemPosition();
                
                if (loading)
                {
                    // A larger item count means the requested page has arrived, so loading may
                    // fire again.
                    if (totalItemCount > previousTotalItemCount)
                    {
                        loading = false;
                        previousTotalItemCount = totalItemCount;
                    }
                }
                // Fires when fewer than 5 items remain past the last visible one, and only when
                // the adapter holds more than 5 items. With 20 items, position 16 triggers it,
                // because 16 + 5 > 20.
                if (!loading && (lastVisiblePosition + VISIBLE_THRESHOLD) > totalItemCount && Adapter.ItemCount> VISIBLE_THRESHOLD)
                {
                    LoadMoreEvent(this, EventArgs.Empty);
                    loading = true;
                }
            }
            base.OnScrolled(recyclerView, dx, dy);
        }
        public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
        {
            base.OnScrollStateChanged(recyclerView, newState);
            if (newState == RecyclerView.ScrollStateIdle)
            {
                // An idle scroll also unlocks loading, even if no new items came in.
                loading = false;
            }
        }
    }
}
