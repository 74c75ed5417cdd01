// Stand-in for Mono.Android (Android.Graphics, Android.Graphics.Drawables): colours, paints, typefaces,
// bitmaps and drawables as plain values; nothing is drawn.
using System;
using System.Globalization;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b) { argb = 255 << 24 | (r & 255) << 16 | (g & 255) << 8 | b & 255; }
        public static implicit operator int(Color c) => c.argb;
        public int ToArgb() => argb;
        public static Color ParseColor(string s)
        {
            var h = s.TrimStart('#');
            var v = uint.Parse(h, NumberStyles.HexNumber);
            // Unlike Android, a leading '#' is optional and colour names are not read, so bad
            // input throws FormatException, not IllegalArgumentException.
            return new Color((int)(h.Length == 6 ? v | 0xFF000000 : v));
        }
        public static Color Rgb(int r, int g, int b) => new Color(r, g, b);
        public static Color White => new Color(-1);
        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color Transparent => new Color(0);
    }

    public class Bitmap : Java.Lang.Object { }

    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Resources res, int id) => new Bitmap();
    }

    public class Canvas : Java.Lang.Object
    {
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
    }

    public class Point : Java.Lang.Object
    {
        public int X, Y;
        public Point() { }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;
        public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Width() => Right - Left;
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode { SrcAtop = 9 }
    }

    [Flags]
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2 }

    public class Typeface : Java.Lang.Object
    {
        public TypefaceStyle Style { get; private set; }
        public static Typeface DefaultBold { get; } = new Typeface { Style = TypefaceStyle.Bold };
        /// <summary>
        /// The path is never read: a missing font gives a plain typeface here, where Android
        /// throws.
        /// </summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path) => new Typeface();
        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface { Style = style };
    }

    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; }
        public bool FakeBoldText { get; set; }
        public float StrokeWidth { get; set; }
        public float TextSkewX { get; set; }
        public Typeface Typeface { get; set; }
        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
        /// <summary>
        /// All metrics are zero here; Android measures the paint's font.
        /// </summary>
        public FontMetricsInt GetFontMetricsInt() => new FontMetricsInt();

        public class FontMetricsInt : Java.Lang.Object
        {
            public int Ascent, Bottom, Descent;
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; set; } = new Rect(0, 0, 0, 0);
        public virtual int IntrinsicHeight => -1;
        public virtual int IntrinsicWidth => -1;
        public int ResourceId { get; set; }
        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);
        public virtual void Draw(Canvas canvas) { }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class BitmapDrawable : Drawable
    {
        /// <summary>
        /// IntrinsicWidth and IntrinsicHeight stay -1 here, where Android reports the bitmap's
        /// size.
        /// </summary>
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
    }
}
