/*
 * A ViewPager that starts on page 0. SetPage changes the page inside an _isUpdating guard, and
 * UpdateCount raises MyPageChanged only outside it. Touch and measuring keep the base behaviour.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Support.V4.View;

namespace VALLAREN.UI.Droid.Controls
{
	[Android.Runtime.Register ("jr.ui.droid.controls.ViewPagerTabHomeBinaryEdit")]
	public class ViewPagerTabHomeBinaryEdit : ViewPager
	{

		private Boolean _isUpdating; // to update without trigger events

		public ViewPagerTabHomeBinaryEdit(Context context, IAttributeSet attrs) : base(context, attrs)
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


		public void SetPage(Int32 page)
		{
			// The guard is set before the page changes and cleared in finally, even on failure.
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
	}
}
