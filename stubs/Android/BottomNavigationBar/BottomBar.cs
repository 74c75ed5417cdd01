// Stand-in for BottomNavigationBar: the tab bar keeps its tabs, listener, selected tab and badges;
// a badge is a text view showing its count.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using BottomNavigationBar.Listeners;

namespace BottomNavigationBar
{
    /// <summary>
    /// Keeps tabs, listener, selected position and badges only as state; nothing here draws the
    /// tabs, colours them or animates, so the listener is never called, unlike the library bar.
    /// </summary>
    public class BottomBar : FrameLayout
    {
        readonly List<BottomBarBadge> badges = new List<BottomBarBadge>();

        public BottomBar(Context context) : base(context) { }
        public BottomBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public BottomBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
        public BottomBar(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs) { }

        public BottomBarTab[] Items { get; private set; }
        public IOnTabClickListener Listener { get; private set; }
        public int CurrentTabPosition { get; private set; }
        public bool IgnoreScalingResize { get; set; }

        /// <summary>
        /// The library bar hides on scrolling of scrollingContent and restores its state from the
        /// bundle; here both arguments are ignored and the bar is only added to the layout.
        /// </summary>
        public static BottomBar AttachShy(CoordinatorLayout coordinatorLayout, View scrollingContent, Bundle savedInstanceState)
        {
            var bar = new BottomBar(coordinatorLayout.Context);
            coordinatorLayout.AddView(bar);
            return bar;
        }

        public void UseFixedMode() { }
        public void SetFixedInactiveIconColor(Color color) { }
        public void SetActiveTabColor(string color) { }
        public void SetTextAppearance(int resId) { }
        public void SetTypeFace(string typeFacePath) { }
        public void SetItems(params BottomBarTab[] items) => Items = items;
        public void SetOnTabClickListener(IOnTabClickListener listener) => Listener = listener;
        public void SelectTabAtPosition(int position, bool animate) => CurrentTabPosition = position;
        public void OnSaveInstanceState(Bundle outState) { }

        public void MakeBadgeForTab(BottomBarBadge badge)
        {
            badges.Add(badge);
            AddView(badge);
        }

        public void RemoveBadgeAt(int tabPosition)
        {
            foreach (var badge in badges.FindAll(b => b.Position == tabPosition))
            {
                badges.Remove(badge);
                RemoveView(badge);
            }
        }
    }

    public class BottomBarTab
    {
        public BottomBarTab(int iconResource, string title) { IconResource = iconResource; Title = title; }
        public int IconResource { get; }
        public string Title { get; }
    }

    public class BottomBarBadge : TextView
    {
        int count;

        public BottomBarBadge(Context context, int position, Color backgroundColor) : base(context) { Position = position; }

        public int Position { get; }
        public bool AutoHideWhenSelection { get; set; }
        public bool AutoShowAfterUnSelection { get; set; }
        public int Count { get => count; set { count = value; Text = value.ToString(); } }

        public void Show(bool animate) => Visibility = ViewStates.Visible;
        public void Hide(bool animate) => Visibility = ViewStates.Gone;
    }
}

namespace BottomNavigationBar.Listeners
{
    public interface IOnTabClickListener : IJavaObject
    {
        void OnTabSelected(int position);
        void OnTabReSelected(int position);
    }
}
