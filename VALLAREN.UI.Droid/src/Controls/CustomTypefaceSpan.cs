/*
 * A text span that draws its range in a given Typeface object rather than a family name. Both draw
 * and measure passes apply it, so measured width matches what is drawn.
 */
using System;
using Android.Text.Style;
using Android.Text;
using Android.Graphics;

namespace VALLAREN.UI.Droid.Controls
{
	[Android.Runtime.Register ("jr.ui.droid.controls.CustomTypefaceSpan")]
	public class CustomTypefaceSpan : TypefaceSpan
	{
		private Typeface newType;

		public CustomTypefaceSpan(String family, Typeface type) : base(family)
		{
			newType = type;
		}

		public override void UpdateDrawState (TextPaint ds)
		{
			applyCustomTypeFace (ds, newType);
		}

		public override void UpdateMeasureState (TextPaint paint)
		{
			applyCustomTypeFace (paint, newType);
		}

		private static void applyCustomTypeFace(Paint paint, Typeface tf) 
		{
			int oldStyle;
			var old = paint.Typeface;
			if (old == null) 
			{
				oldStyle = 0;
			} 
			else 
			{
				oldStyle = (int)old.Style;
			}

			// Fake holds styles the old paint had but the new face lacks. For example, old
			// Bold|Italic (3) with a Bold face (1) gives 3 & ~1 = 2, so only italic is faked by
			// skewing.
			int fake = oldStyle & ~(int)tf.Style;
			if ((fake & (int)TypefaceStyle.Bold) != 0) 
			{
				paint.FakeBoldText = true;
			}

			if ((fake & (int)TypefaceStyle.Italic) != 0) 
			{
				paint.TextSkewX = -0.25f;
			}

			paint.SetTypeface (tf);
		}
	}
}
