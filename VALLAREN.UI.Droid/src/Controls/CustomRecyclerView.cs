using Android.Support.V7.Widget;
using Android.Runtime;
using Android.Content;
using Android.Views;
using Android.OS;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using VALLAREN.BL.Core;
using Android.Util;

namespace VALLAREN.UI.Droid.Controls
{
	[Register ("jr.ui.droid.controls.CustomRecyclerView")]
	public class CustomRecyclerView : MvxRecyclerView
	{
		public CustomRecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{}

		public CustomRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
		{}

		/// <summary>
		/// Stores the first visible item, or -1 when none show; other layout managers save 0.
		/// </summary>
		protected override IParcelable OnSaveInstanceState()
		{
			// begin boilerplate code that allows parent classes to save state
			Android.OS.IParcelable superState = base.OnSaveInstanceState();

			var myState = new MySavedState(superState);
			// The layout manager's own saved state is thrown away here.
			GetLayoutManager().OnSaveInstanceState ();
			// end

			// implementation
			var layoutManager = GetLayoutManager ();
			int n = 0;
			if (layoutManager != null && layoutManager is LinearLayoutManager) {
				n = ((LinearLayoutManager) layoutManager).FindFirstVisibleItemPosition ();
				myState.mScrollPosition = n;
			}

			// end

			return myState;
		}

		/// <summary>
		/// Any state that is not MySavedState, including its super state, is ignored.
		/// </summary>
		protected override void OnRestoreInstanceState(IParcelable state)
		{
			var myState = state as MySavedState;
			if (myState != null) {
				// begin boilerplate code so parent classes can restore state
				base.OnRestoreInstanceState(myState.SuperState);

				// end

				// implementation
				int n = ((MySavedState) state).mScrollPosition;

				// Handing MySavedState to the layout manager does not restore its own state.
				GetLayoutManager().OnRestoreInstanceState(state);
				var layoutManager = GetLayoutManager ();
				if (layoutManager != null) {
					int count = layoutManager.ItemCount;
					// The position is kept only below the current item count, so positions past
					// the adapter's items are skipped.
					if (n != -1 && n < count) {
						layoutManager.ScrollToPosition(n);
					}
				}
				// end
			}

		}
	}
}
