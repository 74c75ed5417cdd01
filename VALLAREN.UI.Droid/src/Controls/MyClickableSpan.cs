/*
 * A clickable text span that calls the Click delegate if one is set, and draws its text white
 * after the base styling.
 */
using System;
using Android.Text.Style;
using Android.Views;
using Android.Text;
using Android.Graphics;

namespace VALLAREN.UI.Droid.Controls
{
	public class MyClickableSpan : ClickableSpan
	{
		public Action<View> Click;

		public override void OnClick(View widget)
		{
			if (Click != null)
				Click(widget);
		}

		public override void UpdateDrawState(TextPaint ds)
		{
			base.UpdateDrawState(ds);
			ds.Color = Android.Graphics.Color.White;
		}
	}
}
