/*
 * A RecyclerView that saves its layout manager's state beside the base state in a Bundle. On
 * restore it holds the layout state until the next SetAdapter call, then hands it to the layout
 * manager once.
 */
using System;
using Android.Support.V7.Widget;
using Android.Util;
using MvvmCross.Droid.Support.V7.RecyclerView;
using Android.Content;
using Android.OS;

namespace VALLAREN.UI.Droid.Controls
{
	[Android.Runtime.Register ("jr.ui.droid.controls.StatefulRecyclerView")]
	public class StatefulRecyclerView : MvxRecyclerView
	{
		private static String SAVED_SUPER_STATE = "super-state";
		private static String SAVED_LAYOUT_MANAGER = "layout-manager-state";
		/// <summary>
		/// Held between OnRestoreInstanceState and the next SetAdapter, then cleared so it is
		/// applied only once.
		/// </summary>
		private IParcelable mLayoutManagerSavedState;

		public StatefulRecyclerView (Context context, IAttributeSet attrs, int defStyle, IMvxRecyclerAdapter adapter) : base (context, attrs, defStyle, adapter)
		{
		}

		public StatefulRecyclerView(Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
		}

		public StatefulRecyclerView (Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected override IParcelable OnSaveInstanceState ()
		{
			Bundle state = new Bundle ();

			state.PutParcelable (SAVED_SUPER_STATE, base.OnSaveInstanceState ());
			// A layout manager must be set when state is saved.
			state.PutParcelable (SAVED_LAYOUT_MANAGER, GetLayoutManager().OnSaveInstanceState ());

			return state;
		}

		protected override void OnRestoreInstanceState (IParcelable state)
		{
			// Any state that is not a Bundle goes to base unchanged.
			if (state is Bundle) {
				Bundle state2 = (Bundle)state;

				mLayoutManagerSavedState = (IParcelable)state2.GetParcelable(SAVED_LAYOUT_MANAGER);


				state = (IParcelable)state2.GetParcelable (SAVED_SUPER_STATE);
			}

			base.OnRestoreInstanceState (state);
		}

		public override void SetAdapter (RecyclerView.Adapter adapter)
		{
			base.SetAdapter (adapter);

			restorePosition ();
		}

		/// <summary>
		/// Does nothing when no restored state is pending, so later adapter changes keep the
		/// current scroll.
		/// </summary>
		private void restorePosition() {
			if(mLayoutManagerSavedState != null) {
				GetLayoutManager ().OnRestoreInstanceState (mLayoutManagerSavedState);
				mLayoutManagerSavedState = null;
			}
		}
	}
}
