// Stand-in for the Android support library v7 RecyclerView (Xamarin.Android.Support.v7.RecyclerView):
// the list view, its adapter, view holders, layout managers, decorations and listeners.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    using View = Android.Views.View;

    // Keeps its adapter, layout manager, decorations and listeners; rows are laid out by the device.
    public class RecyclerView : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        Adapter adapter;
        LayoutManager layoutManager;
        readonly List<ItemDecoration> itemDecorations = new List<ItemDecoration>();
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        readonly List<IOnItemTouchListener> itemTouchListeners = new List<IOnItemTouchListener>();

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public bool HasFixedSize { get; set; }
        public IList<ItemDecoration> ItemDecorations => itemDecorations;
        public IList<OnScrollListener> ScrollListeners => scrollListeners;
        public IList<IOnItemTouchListener> ItemTouchListeners => itemTouchListeners;

        public Adapter GetAdapter() => adapter;
        public virtual void SetAdapter(Adapter adapter) => this.adapter = adapter;
        public LayoutManager GetLayoutManager() => layoutManager;
        public virtual void SetLayoutManager(LayoutManager layout)
        {
            layoutManager = layout;
            if (layout != null) layout.RecyclerView = this;
        }

        public void AddItemDecoration(ItemDecoration decor) => itemDecorations.Add(decor);
        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);
        public void AddOnItemTouchListener(IOnItemTouchListener listener) => itemTouchListeners.Add(listener);
        /// <summary>
        /// Gives the child's index among the views, not an adapter position as the library does, so
        /// the two agree only while the first row is the first child.
        /// </summary>
        public int GetChildAdapterPosition(View child)
        {
            for (var i = 0; i < ChildCount; i++)
                if (GetChildAt(i) == child) return i;
            return -1;
        }
        public View FindChildViewUnder(float x, float y)
        {
            for (var i = ChildCount - 1; i >= 0; i--)
                if (GetChildAt(i) is View c && x < c.Right && y >= c.Bottom - c.Height && y < c.Bottom) return c;
            return null;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => -1;
            /// <summary>
            /// Both notifications do nothing here, while the library's adapter rebinds the rows
            /// through OnBindViewHolder.
            /// </summary>
            public void NotifyDataSetChanged() { }
            public void NotifyItemChanged(int position) { }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView RecyclerView { get; set; }
            public int ItemCount => RecyclerView?.GetAdapter()?.ItemCount ?? 0;
            public int ChildCount => RecyclerView?.ChildCount ?? 0;
            public virtual bool CanScrollVertically() => false;
            public virtual void ScrollToPosition(int position) { }
            public virtual IParcelable OnSaveInstanceState() => null;
            public virtual void OnRestoreInstanceState(IParcelable state) { }
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            public virtual void OnDraw(Canvas c, RecyclerView parent, State state) { }
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) { }
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
        }

        public interface IOnItemTouchListener
        {
            bool OnInterceptTouchEvent(RecyclerView recyclerView, MotionEvent e);
            void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept);
            void OnTouchEvent(RecyclerView recyclerView, MotionEvent e);
        }

        public class State : Java.Lang.Object { }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public int BottomMargin { get; set; }
        }
    }

    // Nothing is drawn, so every row counts as visible.
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }

        public override bool CanScrollVertically() => true;
        public int FindFirstVisibleItemPosition() => ItemCount == 0 ? -1 : 0;
        public int FindLastVisibleItemPosition() => ItemCount - 1;
    }
}
