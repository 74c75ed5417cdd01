/*
 * Draws a thin divider between rows of a RecyclerView list of favourites. GetItemOffsets reserves
 * the divider's intrinsic height above each item except the one at adapter position 0. OnDraw
 * paints the divider under each visible child, across the list's width inside its horizontal
 * padding. Both paths load the drawable through GetDivider from the current top activity.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Droid.Support.V7.RecyclerView;
using Android.Widget;
using MvvmCross.Core.Navigation;
using MvvmCross.Droid.Support.V7.AppCompat;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Helpers;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace VALLAREN.UI.Droid.Adapter
{
    public class FavouriteItemLineDecorator : RecyclerView.ItemDecoration
    {
        public override void OnDraw(Canvas c, RecyclerView parent, RecyclerView.State state)
        {
            base.OnDraw(c, parent, state);

            Drawable divider = GetDivider();

            // The left and right edges respect the parent's padding, so the line does not run
            // under it.
            int left = parent.PaddingLeft;
            int right = parent.Width - parent.PaddingRight;

            int childCount = parent.ChildCount;
            for (int i = 0; i < childCount; i++)
            {
                View child = parent.GetChildAt(i);

                var lp = (RecyclerView.LayoutParams)child.LayoutParameters;

                // The divider starts just below the child's bottom margin. For example, a child
                // ending at 200 with a margin of 4 and a 2-pixel drawable gets a divider spanning
                // 204 to 206.
                int top = (int)child.Bottom + lp.BottomMargin;
                int bottom = top + divider.IntrinsicHeight;

                divider.SetBounds(left, top, right, bottom);
                divider.Draw(c);
            }
        }

        private Drawable GetDivider()
        {
            // The activity is resolved from MvvmCross on every call, so the drawable comes from
            // whichever activity is on top at draw or layout time.
            Context context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            Drawable divider = ContextCompat.GetDrawable(context, Resource.Drawable.divider_favourite);

            return divider;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);

            // The first item gets no top offset, so no gap appears above the list's first row.
            if (parent.GetChildAdapterPosition(view) == 0)
                return;

            var divider = GetDivider();
            outRect.Top = divider.IntrinsicHeight;

        }
    }
}
