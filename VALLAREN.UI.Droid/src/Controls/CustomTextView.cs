/*
 * A TextView whose typeface comes from an app asset named by the customFont XML attribute. It
 * behaves like CustomButtonView, and SetCustomFont keeps the current bold or italic style when
 * switching fonts.
 */
using System;
using Android.Widget;
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.Content.Res;
using VALLAREN.UI.Droid;
using Android.Runtime;
using Android.Support.V7.Widget;

namespace VALLAREN.UI.Droid.Controls
{
	[Register ("jr.ui.droid.controls.CustomTextView")]
	public class CustomTextView : AppCompatTextView
	{
		/// <summary>
		/// Used when the runtime wraps an existing Java object, so no font is applied.
		/// </summary>
		protected CustomTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public CustomTextView (Context context) : this (context, null)
		{
		}

		public CustomTextView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public CustomTextView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs,defStyle)
		{
			// Unlike the button, there is no null check on the attribute array before it is read
			// and recycled.
			var ta = context.ObtainStyledAttributes (attrs, Resource.Styleable.CustomFonts);
			var font = ta.GetString (Resource.Styleable.CustomFonts_customFont); 
			SetCustomFont (font);
			ta.Recycle ();
		}

		public void SetCustomFont (String asset)
		{
			Typeface tf;
			try {
				tf = Typeface.CreateFromAsset (Context.Assets, asset);
			} catch (Exception e) {
				// A load failure is logged and leaves the current typeface unchanged.
				Log.Error (this.GetType().Name, string.Format("Could not get Typeface: {0} Error: {1}", asset, e));
				return;
			}

			if (tf == null)
				return;

			var tfStyle = TypefaceStyle.Normal;

			if (Typeface != null)
				tfStyle = Typeface.Style;

			SetTypeface (tf, tfStyle);
		}
	}
}
