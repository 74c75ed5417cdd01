/*
 * Strokes a horizontal line beneath each laid-out text line after the normal TextView drawing. The
 * color comes from the underlineColor XML attribute when inflated with attributes, or else from a
 * fixed default. It must be set before init builds the paint and the font-metric offset that
 * OnDraw uses for every line.
 */
namespace VALLAREN.UI.Droid.Controls
{
	using global::Android.Content;
	using global::Android.Content.Res;
	using global::Android.Graphics;
	using global::Android.Runtime;
	using global::Android.Text;
	using global::Android.Util;
	using global::Android.Widget;

	using Java.Lang;

	[Register("jr.ui.droid.controls.UnderlineTextView")]
    public class UnderlineTextView : TextView
    {
        private Paint mLinePaint;
        private int mSpaceHeight;

		private int underlineColor = Color.ParseColor("#42eadb").ToArgb();

		protected UnderlineTextView(System.IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public UnderlineTextView(Context context)
            : base(context)
        {
            this.init(context);
        }

        public UnderlineTextView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
			this.init(context);
        }

        public UnderlineTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
	        TypedArray ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.CustomFonts);
	        // Keeps the current default when the attribute is absent; Recycle then returns the
	        // TypedArray to the pool.
	        this.underlineColor = ta.GetColor(Resource.Styleable.CustomFonts_underlineColor, this.underlineColor);
	        ta.Recycle();
	        this.init(context);
        }

        private void init(Context context)
        {
            this.mLinePaint = new Paint();
            // The stroke is a third of the pixel text size, e.g. 42px text gives a 14px line.
            this.mLinePaint.StrokeWidth = this.TextSize / 3;
            this.mLinePaint.Color = new Color(this.underlineColor);

            Paint.FontMetricsInt fm = this.Paint.GetFontMetricsInt();
            // Measured once from the paint's metrics. Example: Ascent -40, Bottom 12, Descent 10,
            // LineHeight 60 gives |52-60| - 2 = 6, so lines sit 6px above each layout line bottom.
            this.mSpaceHeight = Math.Abs(fm.Bottom - fm.Ascent - this.LineHeight) - (fm.Bottom - fm.Descent);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (TextUtils.IsEmpty(this.Text))
            {
                return;
            }

            int lineCount = this.LineCount;
            Layout layout = this.Layout;
            int paddingTop = this.PaddingTop;
            int paddingLeft = this.PaddingLeft;

            for (int i = 0; i < lineCount; i++)
            {
                // Layout coordinates exclude padding, so padding is added; left and right span
                // only the glyphs of this line.
                float lineLeft = layout.GetLineLeft(i) + paddingLeft;
                float lineRight = layout.GetLineRight(i) + paddingLeft;
                int lineBottom = layout.GetLineBottom(i) + paddingTop - this.mSpaceHeight;

                canvas.DrawLine(lineLeft, lineBottom, lineRight, lineBottom, this.mLinePaint);
            }
        }
    }
}
