// Stand-in for Mono.Android (Android.Text, .Style, .Method): char sequences, spannable text that keeps
// its spans, text watchers and their event args, Html.FromHtml as plain text.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace Android.Text
{
    public interface ISpanned : ICharSequence { }
    public interface IEditable : ISpanned { }
    public interface INoCopySpan : IJavaObject { }

    public interface ITextWatcher : INoCopySpan
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(ICharSequence s, int start, int count, int after);
        void OnTextChanged(ICharSequence s, int start, int before, int count);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text) { Text = text; }
        public IEnumerable<char> Text { get; }
    }

    [Flags] public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34 }
    [Flags] public enum InputTypes { Null = 0 }
    [Flags] public enum FromHtmlOptions { ModeCompact = 63 }

    public class SpannableStringBuilder : Java.Lang.Object, IEditable
    {
        readonly System.Text.StringBuilder sb;
        public SpannableStringBuilder() : this("") { }
        public SpannableStringBuilder(string text) { sb = new System.Text.StringBuilder(text ?? ""); }
        public List<(Java.Lang.Object What, int Start, int End)> Spans { get; } = new List<(Java.Lang.Object, int, int)>();
        public SpannableStringBuilder Append(string text) { sb.Append(text); return this; }
        /// <summary>
        /// Flags are ignored and start and end are not checked against the length, unlike Android,
        /// which throws for a span that lies outside the text.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add((what, start, end));
        public int Length() => sb.Length;
        public override string ToString() => sb.ToString();
    }

    public static class Html
    {
        /// <summary>
        /// Tags are stripped and entities decoded, giving plain text with no spans, unlike Android,
        /// which turns the markup into styled and link spans.
        /// </summary>
        public static ISpanned FromHtml(string source) => new SpannableStringBuilder(WebUtility.HtmlDecode(Regex.Replace(source ?? "", "<[^>]*>", "")));
        public static ISpanned FromHtml(string source, FromHtmlOptions flags) => FromHtml(source);
    }

    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
    }

    public class TextPaint : Paint { }

    public abstract class Layout : Java.Lang.Object
    {
        public abstract int GetLineBottom(int line);
        public abstract float GetLineLeft(int line);
        public abstract float GetLineRight(int line);
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject { }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Text.Style
{
    public abstract class ClickableSpan : Java.Lang.Object
    {
        public abstract void OnClick(View widget);
        public virtual void UpdateDrawState(TextPaint ds) { }
    }

    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(TypefaceStyle style) { }
    }

    public class TypefaceSpan : Java.Lang.Object
    {
        public TypefaceSpan(string family) { }
        public virtual void UpdateDrawState(TextPaint ds) { }
        public virtual void UpdateMeasureState(TextPaint paint) { }
    }
}
