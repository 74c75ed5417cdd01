/*
 * A BottomBarBadge that stays visible while its tab is selected and is shown again after the tab
 * is unselected.
 */
using Android.Graphics;
using BottomNavigationBar;
using Android.Content;
using Android.Runtime;

namespace VALLAREN.UI.Droid.Controls
{
	[Register ("jr.ui.droid.controls.CustomBottomBarBadge")]
	public class CustomBottomBarBadge : BottomBarBadge
	{
		public CustomBottomBarBadge (Context context, int position, Color backgroundColor) 
			: base (context, position, backgroundColor)
		{
			AutoShowAfterUnSelection = true;
			AutoHideWhenSelection = false;
		}
	}
}
