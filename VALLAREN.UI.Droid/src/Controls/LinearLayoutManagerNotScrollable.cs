/*
 * A LinearLayoutManager whose vertical scrolling can be turned off at runtime with
 * SetScrollEnabled, while horizontal behaviour is left to the base class.
 */
using Android.Support.V7.Widget;
using Android.Runtime;
using Android.Content;
using Android.OS;

namespace VALLAREN.UI.Droid.Controls
{
	[Register ("jr.ui.droid.controls.LinearLayoutManagerNotScrollable")]
	public class LinearLayoutManagerNotScrollable : LinearLayoutManager
	{
		bool isScrollEnabled = true;

		public LinearLayoutManagerNotScrollable(Context context) : base(context)
		{
		}

		public void SetScrollEnabled(bool flag) {
			this.isScrollEnabled = flag;
		}

		public override bool CanScrollVertically() {
			// Both must allow it, so disabling blocks scrolling even for a vertical layout.
			return isScrollEnabled && base.CanScrollVertically();
		}

		public override void OnRestoreInstanceState (IParcelable state)
		{
			base.OnRestoreInstanceState (state);
		}

		public override IParcelable OnSaveInstanceState ()
		{
			return base.OnSaveInstanceState ();
		}
	}
}
