// Stand-in for the Android design support library (Xamarin.Android.Support.Design): snackbar,
// coordinator and app bar layouts, text input layout, tabs, floating button and navigation view.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design
{
    // The library's own ids; the app's build gives them their values.
    public partial class Resource
    {
        public partial class Id { public static int snackbar_text; }
    }
}

namespace Android.Support.Design.Widget
{
    // Show makes it the snackbar on screen until another one is shown.
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthShort = -1;
        public const int LengthLong = 0;

        Snackbar(View parent, string text, int duration)
        {
            Duration = duration;
            var layout = new LinearLayout(parent.Context);
            layout.AddView(new TextView(parent.Context) { Id = Android.Support.Design.Resource.Id.snackbar_text, Text = text });
            View = layout;
        }

        public static Snackbar Shown { get; private set; }
        public View View { get; }
        public int Duration { get; }
        public string ActionText { get; private set; }
        public Action<View> Action { get; private set; }

        public static Snackbar Make(View view, string text, int duration) => new Snackbar(view, text, duration);
        public Snackbar SetAction(string text, Action<View> clickHandler) { ActionText = text; Action = clickHandler; return this; }
        /// <summary>
        /// Show only records this snackbar in Shown. Nothing is displayed and Duration never
        /// dismisses it, unlike the library, which shows the bar and hides it after the duration.
        /// </summary>
        public void Show() => Shown = this;
    }

    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context) { }
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public abstract class Behavior : Java.Lang.Object
        {
            protected Behavior() { }
            protected Behavior(Context context, IAttributeSet attrs) { }
            public virtual bool LayoutDependsOn(CoordinatorLayout parent, Java.Lang.Object child, View dependency) => false;
            public virtual bool OnDependentViewChanged(CoordinatorLayout parent, Java.Lang.Object child, View dependency) => false;
        }
    }

    public class AppBarLayout : LinearLayout
    {
        public AppBarLayout(Context context) : base(context) { }
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class NavigationView : FrameLayout
    {
        public NavigationView(Context context) : base(context) { }
        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    // Its EditText is the one laid out inside it.
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Hint { get; set; }
        public string Error { get; set; }
        public bool ErrorEnabled { get; set; }

        public EditText EditText
        {
            get
            {
                for (var i = 0; i < ChildCount; i++)
                    if (GetChildAt(i) is EditText editText) return editText;
                return null;
            }
        }
    }

    // Set up with a pager, it shows a tab per page (a strip of LinearLayouts, each with an icon
    // and a text) and keeps the selected tab and the page in step.
    public class TabLayout : FrameLayout, ViewPager.IOnPageChangeListener
    {
        public const int ModeScrollable = 0;
        public const int GravityCenter = 1;
        readonly List<Tab> tabs = new List<Tab>();
        ViewPager viewPager;

        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int TabMode { get; set; }
        public int TabGravity { get; set; }
        public int SelectedTabPosition { get; private set; } = -1;
        public int TabCount => tabs.Count;
        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public event EventHandler<TabUnselectedEventArgs> TabUnselected;

        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;

        public void SetupWithViewPager(ViewPager viewPager)
        {
            this.viewPager = viewPager;
            RemoveAllViews();
            tabs.Clear();
            var strip = new LinearLayout(Context);
            AddView(strip);
            // The page count is read once. Later adapter changes leave the tabs as they are, while
            // the library rebuilds them when the adapter's data changes.
            for (var i = 0; i < viewPager.Adapter.Count; i++)
            {
                var tabView = new LinearLayout(Context);
                var text = new TextView(Context);
                tabView.AddView(new ImageView(Context));
                tabView.AddView(text);
                strip.AddView(tabView);
                tabs.Add(new Tab(this, i, text) { Text = viewPager.Adapter.GetPageTitle(i) });
            }
            SelectedTabPosition = -1;
            Select(viewPager.CurrentItem);
            viewPager.AddOnPageChangeListener(this);
        }

        void Select(int position)
        {
            // Selecting the tab that is already selected does nothing here. The library raises its
            // reselected event for that.
            if (position == SelectedTabPosition || GetTabAt(position) == null) return;
            var old = GetTabAt(SelectedTabPosition);
            if (old != null) TabUnselected?.Invoke(this, new TabUnselectedEventArgs(old));
            SelectedTabPosition = position;
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tabs[position]));
            if (viewPager != null) viewPager.CurrentItem = position;
        }

        void ViewPager.IOnPageChangeListener.OnPageScrollStateChanged(int state) { }
        void ViewPager.IOnPageChangeListener.OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
        void ViewPager.IOnPageChangeListener.OnPageSelected(int position) => Select(position);

        public class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;
            readonly TextView textView;

            internal Tab(TabLayout parent, int position, TextView textView) { this.parent = parent; Position = position; this.textView = textView; }

            public int Position { get; }
            public string Text { get => textView.Text; set => textView.Text = value; }
            public Tab SetText(Java.Lang.ICharSequence text) { textView.TextFormatted = text; return this; }
            public void Select() => parent.Select(Position);
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }

        public class TabUnselectedEventArgs : EventArgs
        {
            public TabUnselectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }
    }
}
