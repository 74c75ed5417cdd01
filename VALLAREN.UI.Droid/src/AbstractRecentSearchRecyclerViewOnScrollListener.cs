/*
 * Turns RecyclerView scroll deltas into a toolbar offset, clamped from zero to the toolbar height
 * read once at construction, and passes that offset to the subclass through onMoved on every
 * scroll event.
 */
using System;
using Android.Content.Res;
using VALLAREN.UI.Droid.Helpers;
using Android.Support.V7.Widget;
using Android.Content;

namespace VALLAREN.UI.Droid
{
    public abstract class AbstractRecentSearchRecyclerViewOnScrollListener 
                             : RecyclerView.OnScrollListener
    {
		private int toolbarOffset;
        private int toolbarHeight;

        public AbstractRecentSearchRecyclerViewOnScrollListener(Context context)
        {
            toolbarHeight = UiUtils.GetToolbarHeight(context);
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy){
            base.OnScrolled(recyclerView, dx, dy);

            clipToolbarOffset();

            this.onMoved(toolbarOffset);

            // The offset is clamped and reported before dy is added, so it can overshoot and each
            // report lags one event: height 56, offset 50, dy 20 gives 70, reported as 56 next
            // time.
            if ((toolbarOffset < toolbarHeight && dy > 0) || (toolbarOffset > 0 && dy < 0)) {
                toolbarOffset += dy;
            }
        }

        private void clipToolbarOffset() {
            if(toolbarOffset > toolbarHeight) {
                toolbarOffset = toolbarHeight;
            } else if(toolbarOffset < 0) {
                toolbarOffset = 0;
            }
        }

        public abstract void onMoved(int distance);

        public delegate void LoadMoreEventHandler(object sender, EventArgs e);
    }
}
