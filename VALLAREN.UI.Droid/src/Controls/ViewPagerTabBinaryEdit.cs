/*
 * A ViewPager that starts on page 0, ignores all touch so only code changes its page, and sizes
 * itself to its tallest child. SetPage changes the page inside an _isUpdating guard, and
 * UpdateCount raises MyPageChanged only when no such update is under way.
 */
using System;
using Android.Support.V4.View;
using Android.Content;
using Android.Util;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using VALLAREN.UI.Droid;

namespace VALLAREN.UI.Droid.Controls
{
	[Android.Runtime.Register ("jr.ui.droid.controls.ViewPagerTabBinaryEdit")]
	public class ViewPagerTabBinaryEdit : ViewPager
	{

		private Boolean _isUpdating; // to update without trigger events

		public ViewPagerTabBinaryEdit(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		void Initialize()
		{
            CurrentItem = 0;
		}

		public event EventHandler MyPageChanged;

		private void UpdateCount()
		{
			if (_isUpdating)
				return;

			if (MyPageChanged != null)
				MyPageChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The finally clears the flag even if setting CurrentItem throws, so later UpdateCount
		/// calls raise the event again.
		/// </summary>
		public void SetPage(Int32 page)
		{
			_isUpdating = true;
			try
			{
				this.CurrentItem = page;
			}
			finally
			{
				_isUpdating = false;
			}
		}

        public new Int32 GetPage()
		{
			return this.CurrentItem;
		}


		public override bool OnTouchEvent(MotionEvent e) {
			return false;
		}

		public override bool OnInterceptTouchEvent(MotionEvent ev) {
			return false;
		}

		/// <summary>
		/// Each child is measured with unbounded height, and the tallest becomes the exact pager
		/// height. For example, children of 80 and 200 px give 200.
		/// </summary>
		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			int height = 0;
			for (int i = 0; i < ChildCount; i++)
			{
				View child = GetChildAt(i);
				child.Measure(widthMeasureSpec, MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
				int h = child.MeasuredHeight;
				if (h > height) height = h;
			}

			heightMeasureSpec = MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly);
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
		}
	}
}
