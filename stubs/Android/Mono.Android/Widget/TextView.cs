// Stand-in for Mono.Android (Android.Widget text views): TextView, EditText and Button keep their text,
// hint, colours, drawables and typeface; setting the text raises TextChanged and calls the watchers; a
// touch reaches a link of the text.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget
{
    public partial class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public enum BufferType { Normal = 0, Spannable = 1 }

        ICharSequence text = new Java.Lang.String("");
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();
        readonly Drawable[] drawables = new Drawable[4];

        public string Text { get => text.ToString(); set => TextFormatted = new Java.Lang.String(value ?? ""); }
        public ICharSequence TextFormatted
        {
            get => text;
            set
            {
                var old = text.ToString();
                var now = value ?? new Java.Lang.String("");
                // Watchers and TextChanged get a fresh copy that keeps no spans, so a watcher that
                // edits what it is given does not change the view, unlike an Android EditText,
                // whose watchers get its own Editable.
                var s = new SpannableStringBuilder(now.ToString());
                foreach (var w in watchers.ToArray()) w.BeforeTextChanged(new Java.Lang.String(old), 0, old.Length, s.Length());
                text = now;
                foreach (var w in watchers.ToArray()) w.OnTextChanged(s, 0, old.Length, s.Length());
                TextChanged?.Invoke(this, new TextChangedEventArgs(s.ToString()));
                foreach (var w in watchers.ToArray()) w.AfterTextChanged(s);
            }
        }
        public void SetText(ICharSequence text, BufferType type) => TextFormatted = text;
        public void SetText(char[] text, int start, int len) => Text = new string(text, start, len);
        public void SetText(int resid) => Text = Context?.Resources.GetString(resid);
        public string Hint { get; set; }
        public Color CurrentTextColor { get; private set; }
        public ColorStateList TextColors { get; private set; }
        public ColorStateList HintTextColors { get; private set; }
        public void SetTextColor(Color color) => CurrentTextColor = color;
        public void SetTextColor(ColorStateList colors) => TextColors = colors;
        public void SetHintTextColor(ColorStateList colors) => HintTextColors = colors;
        public Typeface Typeface { get; set; }
        public virtual void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = Typeface.Create(tf, style);
        public GravityFlags Gravity { get; set; }
        public InputTypes InputType { get; set; }
        public IMovementMethod MovementMethod { get; set; }
        // With LinkMovementMethod a touch reaches the clickable span of the text, on its way up (nothing is
        // laid out, so the first span of the text is the one under the finger).
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!(MovementMethod is LinkMovementMethod) || !(text is SpannableStringBuilder s)) return base.OnTouchEvent(e);
            var span = s.Spans.Select(x => x.What).OfType<Android.Text.Style.ClickableSpan>().FirstOrDefault();
            if (span != null && e.Action == MotionEventActions.Up) span.OnClick(this);
            return span != null;
        }
        public bool ShowSoftInputOnFocus { get; set; } = true;
        public bool CursorVisible { get; private set; } = true;
        public void SetCursorVisible(bool visible) => CursorVisible = visible;
        public float TextSize { get; set; } = 42;
        public TextPaint Paint { get; } = new TextPaint();
        public Layout Layout => null;
        /// <summary>
        /// Lines are counted by splitting on newlines, so a wrapped line counts once; Android
        /// counts the laid-out lines and gives 0 before layout.
        /// </summary>
        public int LineCount => string.IsNullOrEmpty(Text) ? 0 : Text.Split('\n').Length;
        public int LineHeight => (int)TextSize;

        public Drawable[] GetCompoundDrawables() => (Drawable[])drawables.Clone();
        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            drawables[0] = left; drawables[1] = top; drawables[2] = right; drawables[3] = bottom;
        }
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) => SetCompoundDrawables(left, top, right, bottom);
        public void SetCompoundDrawablesRelativeWithIntrinsicBounds(Drawable start, Drawable top, Drawable end, Drawable bottom) => SetCompoundDrawables(start, top, end, bottom);
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
        {
            Drawable D(int id) => id == 0 ? null : Context?.Resources.GetDrawable(id);
            SetCompoundDrawables(D(left), D(top), D(right), D(bottom));
        }

        public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;
        // The keyboard's action key: raises EditorAction.
        public virtual void OnEditorAction(ImeAction actionCode)
            => EditorAction?.Invoke(this, new EditorActionEventArgs(true, actionCode, null));
        public virtual bool OnKeyPreIme(Keycode keyCode, KeyEvent e) => false;

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public int SelectionStart { get; private set; }
        /// <summary>
        /// There is no range check, and the value is not updated when the text changes, unlike
        /// Android, which throws IndexOutOfBoundsException for an index past the end of the text.
        /// </summary>
        public void SetSelection(int index) => SelectionStart = index;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class CompoundButton : Button
    {
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        bool @checked;
        public virtual bool Checked
        {
            get => @checked;
            set { if (@checked == value) return; @checked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
        }
        public virtual void Toggle() => Checked = !Checked;
        public override bool PerformClick() { Toggle(); return base.PerformClick(); }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context, null) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        // A click checks it (never unchecks); its RadioGroup unchecks the others.
        public override void Toggle()
        {
            if (Checked) return;
            Checked = true;
            if (Parent is RadioGroup g) for (int i = 0; i < g.ChildCount; i++) if (g.GetChildAt(i) is RadioButton b && b != this) b.Checked = false;
        }
    }
}
