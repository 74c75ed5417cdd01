// Stand-in for Mono.Android (Android.Views): View and ViewGroup keep their state (id, visibility,
// enabled, focus, tag, children, listeners) and raise their events from simple methods (PerformClick,
// DispatchTouchEvent, RequestFocus); nothing is laid out or drawn.
using System;
using System.Collections.Generic;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public interface IViewParent : IJavaObject { }

    public partial class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public virtual int Id { get; set; } = -1;
        public virtual Java.Lang.Object Tag { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Activated { get; set; }
        public virtual bool Clickable { get; set; }
        public virtual bool FocusableInTouchMode { get; set; }
        public virtual bool NestedScrollingEnabled { get; set; }
        public virtual bool VerticalScrollBarEnabled { get; set; } = true;
        public virtual string ContentDescription { get; set; }
        public virtual Drawable Background { get; set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public virtual StateListAnimator StateListAnimator { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public IViewParent Parent { get; internal set; }
        public View RootView => Parent is View p ? p.RootView : this;
        /// <summary>
        /// Always null here, even for a view that is attached; Android gives the window's token
        /// once the view is attached.
        /// </summary>
        public IBinder WindowToken => null;

        public virtual void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public virtual void SetBackgroundResource(int resid) => Background = new Drawable { ResourceId = resid };
        public virtual void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public View FindViewById(int id) => FindViewTraversal(id);
        public T FindViewById<T>(int id) where T : View => FindViewTraversal(id) as T;
        internal virtual View FindViewTraversal(int id) => id == Id ? this : null;

        /// <summary>
        /// OnMeasure is called directly, with no check that it set a measured size, unlike Android,
        /// which throws IllegalStateException when an override never calls SetMeasuredDimension.
        /// </summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }
        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual IParcelable OnSaveInstanceState() => null;
        protected virtual void OnRestoreInstanceState(IParcelable state) { }
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        // Focus
        public bool IsFocused { get; private set; }
        public virtual bool HasFocus => IsFocused;
        public virtual IOnFocusChangeListener OnFocusChangeListener { get; set; }
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public virtual View FindFocus() => IsFocused ? this : null;
        /// <summary>
        /// Always succeeds, even for a view that is not focusable, and the view that had focus
        /// keeps it, unlike Android, which moves focus from the old view and returns false when
        /// focus cannot be taken.
        /// </summary>
        public bool RequestFocus() { SetFocus(true); return true; }
        public virtual void ClearFocus() => SetFocus(false);
        void SetFocus(bool focused)
        {
            if (IsFocused == focused) return;
            IsFocused = focused;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(focused));
            OnFocusChangeListener?.OnFocusChange(this, focused);
        }

        // Click, touch and key listeners
        IOnClickListener onClick;
        IOnTouchListener onTouch;
        IOnKeyListener onKey;
        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;
        public void SetOnClickListener(IOnClickListener l) => onClick = l;
        public bool HasOnClickListeners => Click != null || onClick != null;
        public virtual void SetOnTouchListener(IOnTouchListener l) => onTouch = l;
        public void SetOnKeyListener(IOnKeyListener l) => onKey = l;
        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            onClick?.OnClick(this);
            return Click != null || onClick != null;
        }
        public virtual bool OnTouchEvent(MotionEvent e) => false;
        /// <summary>
        /// The touch listener runs even on a disabled view, whereas Android calls it only when the
        /// view is enabled.
        /// </summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (onTouch != null && onTouch.OnTouch(this, e)) return true;
            if (Touch != null) { var a = new TouchEventArgs(true, e); Touch(this, a); if (a.Handled) return true; }
            return OnTouchEvent(e);
        }
        /// <summary>
        /// Only the key listener is asked here, whereas Android falls back to the view's own key
        /// handling.
        /// </summary>
        public virtual bool DispatchKeyEvent(KeyEvent e) => onKey != null && onKey.OnKey(this, e.KeyCode, e);

        public interface IOnClickListener : IJavaObject { void OnClick(View v); }
        public interface IOnTouchListener : IJavaObject { bool OnTouch(View v, MotionEvent e); }
        public interface IOnFocusChangeListener : IJavaObject { void OnFocusChange(View v, bool hasFocus); }
        public interface IOnKeyListener : IJavaObject { bool OnKey(View v, Keycode keyCode, KeyEvent e); }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
            public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
        }

        public class BaseSavedState : AbsSavedState
        {
            public BaseSavedState(IParcelable superState) : base(superState) { }
            public BaseSavedState(Parcel source) : base(source) { }
            public BaseSavedState(Parcel source, Java.Lang.ClassLoader loader) : base(source, loader) { }
        }
    }

    public class AbsSavedState : Java.Lang.Object, IParcelable
    {
        protected AbsSavedState(IParcelable superState) { SuperState = superState; }
        protected AbsSavedState(Parcel source) { }
        protected AbsSavedState(Parcel source, Java.Lang.ClassLoader loader) { }
        public IParcelable SuperState { get; }
        public virtual int DescribeContents() => 0;
        public virtual void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags) { }
    }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }

    public partial class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent.");
            if (index < 0) children.Add(child); else children.Insert(index, child);
            child.Parent = this;
        }
        public virtual void RemoveView(View view) { if (children.Remove(view)) view.Parent = null; }
        public virtual void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }
        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;
        public override bool HasFocus => base.HasFocus || children.Exists(c => c.HasFocus);
        public override View FindFocus()
        {
            if (IsFocused) return this;
            foreach (var c in children) { var v = c.FindFocus(); if (v != null) return v; }
            return null;
        }
        internal override View FindViewTraversal(int id)
        {
            if (id == Id) return this;
            foreach (var c in children) { var v = c.FindViewTraversal(id); if (v != null) return v; }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        internal ViewPropertyAnimator(View view) { }
        /// <summary>
        /// Nothing moves: the value, the interpolator and Start are all ignored, whereas Android
        /// animates the view's translation.
        /// </summary>
        public ViewPropertyAnimator TranslationY(float value) => this;
        public ViewPropertyAnimator SetInterpolator(Android.Views.Animations.IInterpolator interpolator) => this;
        public void Start() { }
    }
}
