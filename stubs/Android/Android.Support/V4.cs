// Stand-in for the Android support library v4 (Xamarin.Android.Support.v4): fragments and their
// manager, compat helpers, ViewPager, NestedScrollView and DrawerLayout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        FragmentManager childFragmentManager;

        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Set when a transaction adds the fragment: its manager, container id and tag.
        public FragmentManager FragmentManager { get; internal set; }
        public int Id { get; internal set; }
        public string Tag { get; internal set; }
        public FragmentActivity Activity => FragmentManager?.Host;
        public Context Context => Activity;
        public Resources Resources => Activity?.Resources;
        public Fragment ParentFragment => FragmentManager?.Parent;
        public FragmentManager ChildFragmentManager => childFragmentManager ?? (childFragmentManager = new FragmentManager(Activity, this));
        public bool IsAdded => FragmentManager != null && FragmentManager.Fragments.Contains(this);
        /// <summary>
        /// True whenever the fragment is added. The library also requires its view to be attached,
        /// not hidden and in a visible window.
        /// </summary>
        public bool IsVisible => IsAdded;
        public bool HasOptionsMenu { get; set; }
        public bool RetainInstance { get; set; }
        public virtual bool UserVisibleHint { get; set; } = true;

        /// <summary>
        /// This stub's manager never calls these callbacks, unlike the library, which drives them
        /// as fragments are added and removed.
        /// </summary>
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivityForResult(intent, requestCode);
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager supportFragmentManager;

        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => supportFragmentManager ?? (supportFragmentManager = new FragmentManager(this, null));
        protected virtual void OnResumeFragments() { }

        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate()) base.OnBackPressed();
        }
    }

    // Keeps the added fragments in order; a transaction put on the back stack saves the list
    // as it was, and popping restores it.
    public class FragmentManager : Java.Lang.Object
    {
        readonly List<Fragment> fragments = new List<Fragment>();
        readonly Stack<List<Fragment>> backStack = new Stack<List<Fragment>>();
        readonly FragmentActivity host;

        internal FragmentManager(FragmentActivity host, Fragment parent) { this.host = host; Parent = parent; }

        internal FragmentActivity Host => host ?? Parent?.Activity;
        internal Fragment Parent { get; }
        public IList<Fragment> Fragments => fragments.ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentById(int id) => fragments.LastOrDefault(f => f.Id == id);
        public Fragment FindFragmentByTag(string tag) => fragments.LastOrDefault(f => f.Tag == tag);

        public bool PopBackStackImmediate()
        {
            if (backStack.Count == 0) return false;
            fragments.Clear();
            fragments.AddRange(backStack.Pop());
            return true;
        }

        internal void Commit(List<Action<List<Fragment>>> ops, bool addToBackStack)
        {
            if (addToBackStack) backStack.Push(fragments.ToList());
            foreach (var op in ops) op(fragments);
        }

        internal void Place(Fragment fragment, int containerViewId, string tag)
        {
            fragment.FragmentManager = this;
            fragment.Id = containerViewId;
            fragment.Tag = tag;
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action<List<Fragment>>> ops = new List<Action<List<Fragment>>>();
        bool addToBackStack;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            manager.Place(fragment, containerViewId, tag);
            ops.Add(list => list.Add(fragment));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            manager.Place(fragment, containerViewId, tag);
            ops.Add(list => { list.RemoveAll(f => f.Id == containerViewId); list.Add(fragment); });
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            ops.Add(list => list.Remove(fragment));
            return this;
        }

        public FragmentTransaction AddToBackStack(string name) { addToBackStack = true; return this; }
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        /// <summary>
        /// The ops run at once and 0 is always returned. The library's Commit schedules them and
        /// returns the back-stack entry id, or a negative number when not added to the back stack.
        /// </summary>
        public int Commit() { manager.Commit(ops, addToBackStack); return 0; }
    }

    public class ActivityCompat : Android.Support.V4.Content.ContextCompat
    {
        // Granted, as CheckSelfPermission says; the answer comes later on the UI thread.
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode) =>
            activity.RunOnUiThread(() => activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));

        public interface IOnRequestPermissionsResultCallback
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults);
        }
    }

    public class NotificationManagerCompat : Java.Lang.Object
    {
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();
        /// <summary>
        /// Always true here. The library's answer depends on the user's notification settings for
        /// the app.
        /// </summary>
        public bool AreNotificationsEnabled() => true;
    }
}

namespace Android.Support.V4.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
        // Colours are not drawn; the permissions the app asks for are in its manifest.
        public static int GetColor(Context context, int id) => Android.Graphics.Color.Black;
        public static ColorStateList GetColorStateList(Context context, int id) => new ColorStateList(GetColor(context, id));
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public virtual string GetPageTitle(int position) => null;
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => null;
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue) { }
    }

    public class ViewPager : ViewGroup
    {
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        int currentItem;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public PagerAdapter Adapter { get; set; }
        public int OffscreenPageLimit { get; set; } = 1;
        public int PageMargin { get; set; }

        // Setting another page tells the listeners, as the swipe or the tab does; with no pages yet it is ignored.
        public int CurrentItem
        {
            get => currentItem;
            set
            {
                // The value is stored as given. The library first clamps it to 0 through Count -
                // 1.
                if (value == currentItem || Adapter == null || Adapter.Count <= 0) return;
                currentItem = value;
                foreach (var listener in listeners.ToList()) listener.OnPageSelected(value);
            }
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);

        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
    }

    public class GestureDetectorCompat : Java.Lang.Object
    {
        public GestureDetectorCompat(Context context, GestureDetector.IOnGestureListener listener) { Listener = listener; }

        public GestureDetector.IOnGestureListener Listener { get; }
        public bool IsLongpressEnabled { get; set; } = true;
        MotionEvent down;

        // A touch held 500 ms is a long press; one let go before is a single tap.
        public bool OnTouchEvent(MotionEvent e)
        {
            // Only long press and single tap are reported, and moving does not cancel the long
            // press. The library also calls OnDown, OnSingleTapUp, scroll, fling and double-tap,
            // and confirms a single tap only after the double-tap timeout.
            if (e.Action == MotionEventActions.Down)
            {
                var d = down = e;
                new Android.OS.Handler().PostDelayed(() => { if (down == d && IsLongpressEnabled) { down = null; Listener.OnLongPress(d); } }, 500);
            }
            else if (e.Action == MotionEventActions.Up && down != null)
            {
                down = null;
                (Listener as GestureDetector.IOnDoubleTapListener)?.OnSingleTapConfirmed(e);
            }
            return true;
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public NestedScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
