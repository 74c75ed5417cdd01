/*
 * Ties a view inside a CoordinatorLayout to the layout's Toolbar, so the layout calls back
 * whenever that toolbar moves or resizes.
 */
using System;
using Android.Support.Design.Widget;
using Android.Views;
using Java.Lang;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Widget;
using Android.Runtime;


namespace VALLAREN.UI.Droid.Controls
{
	[Android.Runtime.Register ("jr.ui.droid.controls.ButtonSearchBehavior")]
	public class ButtonSearchBehavior : CoordinatorLayout.Behavior
	{
		public override bool LayoutDependsOn(CoordinatorLayout parent, Java.Lang.Object child, View dependency)
		{
			// Only a Toolbar counts as a dependency, so no other sibling triggers the callback
			// below.
			return dependency is Android.Support.V7.Widget.Toolbar;
		}

		public override bool OnDependentViewChanged(CoordinatorLayout parent, Java.Lang.Object child, View dependency)
		{
			base.OnDependentViewChanged (parent, child, dependency);

			child.JavaCast<CustomTextView>();
			// Returning true reports that the child's size or position changed.
			return true;
		}
	}
}
