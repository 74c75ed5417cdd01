/*
 * Saved view state that adds a scroll position to the parent's state. WriteToParcel appends the
 * int after the base data, and the single-argument Parcel constructor reads it back in the same
 * order.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Android.Views;

namespace VALLAREN.UI.Droid.Controls
{
	public class MySavedState :View.BaseSavedState
	{
		public int mScrollPosition;

		public MySavedState(Parcel source, Java.Lang.ClassLoader loader) : base(source, loader)
		{
		}

		public MySavedState(IParcelable superState) : base(superState)
		{
		}

		public MySavedState(Parcel source) : base(source)
		{
			mScrollPosition = source.ReadInt();
		}

		public override void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			base.WriteToParcel(dest, flags);
			dest.WriteInt(mScrollPosition);
		}

		/// <summary>
		/// Exposed as the static CREATOR field that Android looks up to rebuild this class from a
		/// parcel.
		/// </summary>
		[ExportField ("CREATOR")]
		public static MySavedStateCreator InitializeCreator()
		{
			return new MySavedStateCreator();
		}

		public class MySavedStateCreator : Java.Lang.Object, IParcelableCreator
		{
			public Java.Lang.Object CreateFromParcel(Parcel source)
			{
				return new MySavedState(source);
			}

			public Java.Lang.Object[] NewArray(int size)
			{
				return new MySavedState[size];
			}
		}
	}
}
