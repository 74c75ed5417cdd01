// Stand-in for Mono.Android (Android.Views, .Animations, .InputMethods): input events, menus, the
// window, the inflaters (layouts come from a hook the device sets) and the soft keyboard manager.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;

namespace Android.Views
{
    public enum Keycode { Back = 4 }
    public enum KeyEventActions { Down = 0, Up = 1 }
    public enum MotionEventActions { Down = 0, Up = 1 }
    [Flags] public enum GravityFlags { Center = 17 }
    [Flags] public enum SoftInput { AdjustResize = 16, AdjustNothing = 48 }
    public enum WindowFeatures { NoTitle = 1 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public int RepeatCount { get; set; }
    }

    public class MotionEvent : Java.Lang.Object
    {
        float x, y;
        public MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; RawX = x; }
        public MotionEventActions Action { get; }
        public float RawX { get; set; }
        public float GetX() => x;
        public float GetY() => y;
    }

    public interface IMenuItemOnMenuItemClickListener : IJavaObject { bool OnMenuItemClick(IMenuItem item); }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        bool IsChecked { get; }
        IMenuItem SetChecked(bool @checked);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetIcon(Drawable icon);
        IMenuItem SetOnMenuItemClickListener(IMenuItemOnMenuItemClickListener menuItemClickListener);
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem FindItem(int id);
    }

    public class MenuInflater : Java.Lang.Object
    {
        public static Action<int, IMenu> Inflater;
        public MenuInflater(Context context) { }
        public virtual void Inflate(int menuRes, IMenu menu) => Inflater?.Invoke(menuRes, menu);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        // Set by the device: builds the views of a layout resource for a context.
        public static Func<Context, int, ViewGroup, View> Inflater;
        protected LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var v = Inflater?.Invoke(Context, resource, root);
            if (v != null && root != null && attachToRoot) { root.AddView(v); return root; }
            return v;
        }
    }

    public class Window : Java.Lang.Object
    {
        public SoftInput SoftInputMode { get; private set; }
        public View DecorView { get; set; }
        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
        public void SetBackgroundDrawable(Drawable drawable) { }
    }

    public class Display : Java.Lang.Object
    {
        /// <summary>
        /// Always 1080 by 1920 here, not the real size of the device's screen.
        /// </summary>
        public void GetSize(Point outSize) { outSize.X = 1080; outSize.Y = 1920; }
    }

    public interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    internal class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public class GestureDetector : Java.Lang.Object
    {
        public interface IOnGestureListener : IJavaObject
        {
            void OnLongPress(MotionEvent e);
        }

        public interface IOnDoubleTapListener : IJavaObject
        {
            bool OnSingleTapConfirmed(MotionEvent e);
        }

        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener, IOnDoubleTapListener
        {
            public virtual void OnLongPress(MotionEvent e) { }
            public virtual bool OnSingleTapConfirmed(MotionEvent e) => false;
        }
    }
}

namespace Android.Views.Animations
{
    public interface IInterpolator : IJavaObject { }

    public class AccelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public AccelerateInterpolator() { }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { Search = 3, Done = 6 }
    [Flags] public enum HideSoftInputFlags { None = 0 }
    [Flags] public enum ShowFlags { Implicit = 1 }

    public class InputMethodManager : Java.Lang.Object
    {
        /// <summary>
        /// Nothing is hidden and the result is always true, whereas Android reports whether the
        /// keyboard state changed.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;
        /// <summary>
        /// Nothing is shown and the result is always true.
        /// </summary>
        public bool ShowSoftInput(View view, ShowFlags flags) => true;
    }
}
