/*
 * A ViewPager that ignores all touch, so pages change only from code, and whose height fits its
 * tallest child.
 */
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace VALLAREN.UI.Droid.Controls
{
	[Android.Runtime.Register ("jr.ui.droid.controls.NoSwipeableViewPager")]
	public class NoSwipeableViewPager : ViewPager
	{
		public NoSwipeableViewPager(Context context) : base (context)
		{

		}

		public NoSwipeableViewPager (Context context, IAttributeSet attrs) : base (context, attrs)
		{

		}

		public override bool OnTouchEvent(MotionEvent e) {
			return false;
		}

		public override bool OnInterceptTouchEvent(MotionEvent ev) {
			return false;
		}

		/// <summary>
		/// Each child is measured with unbounded height, and the largest result becomes an exact
		/// height. For example, children of 120 and 300 px give 300.
		/// </summary>
		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			var height = 0;
			for (var i = 0; i < ChildCount; i++) {
				var child = GetChildAt(i);
				child.Measure(widthMeasureSpec, MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
				var h = child.MeasuredHeight;
				if (h > height) height = h;
			}

			heightMeasureSpec = MeasureSpec.MakeMeasureSpec (height, MeasureSpecMode.Exactly);
			base.OnMeasure (widthMeasureSpec, heightMeasureSpec);
		}
	}
}
