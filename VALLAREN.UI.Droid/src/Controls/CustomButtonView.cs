/*
 * A Button whose typeface comes from an app asset named by the customFont XML attribute. The
 * styled constructor reads that name, and SetCustomFont can switch fonts later while keeping the
 * current bold or italic style.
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
	[Register ("jr.ui.droid.controls.CustomButtonView")]
	public class CustomButtonView : AppCompatButton
	{
		/// <summary>
		/// Used when the runtime wraps an existing Java object, so no font is applied.
		/// </summary>
		protected CustomButtonView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public CustomButtonView (Context context) : this (context, null)
		{
		}

		public CustomButtonView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public CustomButtonView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs,defStyle)
		{
			var ta = context.ObtainStyledAttributes (attrs, Resource.Styleable.CustomFonts);
			if(ta != null)
			{
				var font = ta.GetString (Resource.Styleable.CustomFonts_customFont); 
				SetCustomFont (font);
				// The attribute array is recycled only after the font name has been read from it.
				ta.Recycle ();
			}
		}

		public void SetCustomFont (String asset)
		{
			Typeface tf;
			try {
				tf = Typeface.CreateFromAsset (Context.Assets, asset);
			} catch (Exception e) {
				// A load failure is logged and leaves the current typeface in place.
				Log.Error (this.GetType().Name, string.Format("Could not get Typeface: {0} Error: {1}", asset, e));
				return;
			}

			if (tf == null)
				return;

			var tfStyle = TypefaceStyle.Normal;

			// Keeps the present style, or Normal when no typeface is set yet.
			if (Typeface != null)
				tfStyle = Typeface.Style;

			SetTypeface (tf, tfStyle);
		}
	}
}
