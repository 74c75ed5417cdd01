// Stand-in for Mono.Android (Android.Widget): layouts, image views, lists and adapters, progress bars,
// popup windows, toasts and remote views, keeping what the app sets on them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Drawable Drawable { get; private set; }
        public virtual void SetImageResource(int resId) => Drawable = resId == 0 ? null : Context?.Resources.GetDrawable(resId);
        public virtual void SetImageDrawable(Drawable drawable) => Drawable = drawable;
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool Indeterminate { get; set; }
        /// <summary>
        /// Progress is stored as given, with no clamping to the 0 to Max range that Android's
        /// ProgressBar applies.
        /// </summary>
        public virtual int Progress { get; set; }
    }

    public class SeekBar : ProgressBar
    {
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override int Progress
        {
            get => base.Progress;
            set { if (base.Progress == value) return; base.Progress = value; ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, value, false)); }
        }
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
            public SeekBar SeekBar { get; }
            public int Progress { get; }
            public bool FromUser { get; }
        }
    }

    public class RatingBar : ProgressBar
    {
        public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public float Rating { get; set; }
    }

    public interface IListAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        bool AreAllItemsEnabled();
        bool IsEnabled(int position);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;
        public event EventHandler DataSetChanged;
        public virtual void NotifyDataSetChanged() => DataSetChanged?.Invoke(this, EventArgs.Empty);
    }

    public class ListView : ViewGroup
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Setting Adapter only stores it and no rows are asked for, unlike Android's ListView,
        /// which builds its rows from the adapter when it lays out.
        /// </summary>
        public IListAdapter Adapter { get; set; }
    }

    public enum ToastLength { Short = 0 }

    public class Toast : Java.Lang.Object
    {
        // The last toast shown, for the device screen.
        public static Toast Last { get; private set; }
        Toast(Context context, string text, ToastLength duration) { Context = context; Text = text; Duration = duration; }
        public Context Context { get; }
        public string Text { get; }
        public ToastLength Duration { get; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text, duration);
        /// <summary>
        /// Show only records this toast as Last, and nothing is drawn or timed, unlike Android,
        /// which queues the toast for the system to display for its duration.
        /// </summary>
        public virtual void Show() => Last = this;
    }

    public class PopupWindow : Java.Lang.Object
    {
        // The popups on screen, for the device.
        public static readonly List<PopupWindow> Showing = new List<PopupWindow>();
        public PopupWindow(View contentView, int width, int height, bool focusable) { ContentView = contentView; }
        public View ContentView { get; set; }
        public int AnimationStyle { get; set; }
        public bool OutsideTouchable { get; set; }
        public bool Touchable { get; set; } = true;
        public bool IsShowing => Showing.Contains(this);
        /// <summary>
        /// An empty body drops the background, unlike Android's PopupWindow, which keeps it and
        /// draws it behind the popup's content.
        /// </summary>
        public void SetBackgroundDrawable(Drawable background) { }
        public virtual void ShowAsDropDown(View anchor) { if (!IsShowing) Showing.Add(this); }
        public virtual void Dismiss() => Showing.Remove(this);
    }

    public class RemoteViews : Java.Lang.Object
    {
        public RemoteViews(string packageName, int layoutId) { LayoutId = layoutId; }
        public int LayoutId { get; }
        public Dictionary<int, string> Texts { get; } = new Dictionary<int, string>();
        public void SetTextViewText(int viewId, string text) => Texts[viewId] = text;
    }
}
