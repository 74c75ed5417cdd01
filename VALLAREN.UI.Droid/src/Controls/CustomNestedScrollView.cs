/*
 * A NestedScrollView whose scrolling can be switched off with SetScrollingEnabled. While it is
 * off, the view declines gestures on Down and never intercepts its children's touches.
 */
using System;
using Android.Content;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Runtime;

namespace VALLAREN.UI.Droid.Controls
{
	[Register ("jr.ui.droid.controls.CustomNestedScrollView")]
	public class CustomNestedScrollView : NestedScrollView
	{
		private Boolean mScrollable = true;

		public CustomNestedScrollView (Context context) : base (context)
		{
		}

		public CustomNestedScrollView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public CustomNestedScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		public void SetScrollingEnabled(bool enabled)
		{
			this.mScrollable = enabled;
		}

		public Boolean IsScrollable()
		{
			return this.mScrollable;
		}

		public override bool OnTouchEvent(MotionEvent ev)
		{
			switch (ev.Action) {
				case MotionEventActions.Down:
					if (this.mScrollable) {
						return base.OnTouchEvent (ev);
					}
					// Reached only when scrolling is off, so this returns false and the view does
					// not take the gesture.
					return this.mScrollable;
				default:
					return base.OnTouchEvent (ev);
			}
		}

		public override bool OnInterceptTouchEvent(MotionEvent ev)
		{
			// Returning false leaves every event with the children, so they keep their own taps.
			if (!this.mScrollable) return false;
			return base.OnInterceptTouchEvent(ev);
		}
	}
}
