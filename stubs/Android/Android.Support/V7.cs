// Stand-in for the Android support library v7 AppCompat and Preference (Xamarin.Android.Support.v7.*):
// AppCompatActivity with its action bar and action mode, Toolbar and the AppCompat widgets.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar { get; private set; }
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ActionBar(this, toolbar);
        public bool SupportRequestWindowFeature(int featureId) => true;

        public Android.Support.V7.View.ActionMode StartSupportActionMode(Android.Support.V7.View.ActionMode.ICallback callback)
        {
            var mode = new Android.Support.V7.View.ActionMode(callback, MenuInflater);
            // Only OnCreateActionMode is called. OnPrepareActionMode never runs, while the library
            // calls it right after creating the mode.
            return callback.OnCreateActionMode(mode, mode.Menu) ? Android.Support.V7.View.ActionMode.Current = mode : null;
        }
    }

    public class AlertDialog : Android.App.Dialog
    {
        protected AlertDialog(Context context) : base(context) { }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context) { dialog = new AlertDialog(context); }

            public Builder SetView(Android.Views.View view) { dialog.SetContentView(view); return this; }
            public AlertDialog Create() => dialog;
        }
    }

    // The action bar a Toolbar stands for: its title is the toolbar's.
    public class ActionBar : Java.Lang.Object
    {
        readonly Context context;

        internal ActionBar(Context context, Android.Support.V7.Widget.Toolbar toolbar) { this.context = context; Toolbar = toolbar; }

        public Android.Support.V7.Widget.Toolbar Toolbar { get; }
        public string Title { get => Toolbar.Title; set => Toolbar.Title = value; }
        public Android.Views.View CustomView { get; private set; }
        public bool DisplayHomeAsUpEnabled { get; private set; }
        public bool DisplayShowTitleEnabled { get; private set; } = true;
        public bool DisplayShowCustomEnabled { get; private set; }
        public bool DisplayShowHomeEnabled { get; private set; }

        public void SetCustomView(int resId) => Toolbar.AddView(CustomView = LayoutInflater.From(context).Inflate(resId, null));
        /// <summary>
        /// The display flags are only stored and change nothing on the toolbar, unlike the library,
        /// where they hide or show the title, home and custom views.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool value) => DisplayHomeAsUpEnabled = value;
        public void SetDisplayShowTitleEnabled(bool value) => DisplayShowTitleEnabled = value;
        public void SetDisplayShowCustomEnabled(bool value) => DisplayShowCustomEnabled = value;
        public void SetDisplayShowHomeEnabled(bool value) => DisplayShowHomeEnabled = value;
        public void SetHomeAsUpIndicator(Drawable indicator) { }
        public void SetStackedBackgroundDrawable(Drawable drawable) { }
    }
}

namespace Android.Support.V7.View
{
    // Finish tells the callback, as the close button of the bar does.
    public class ActionMode : Java.Lang.Object
    {
        internal ActionMode(ICallback callback, MenuInflater menuInflater) { Callback = callback; MenuInflater = menuInflater; }

        public ICallback Callback { get; }
        public MenuInflater MenuInflater { get; }
        public static ActionMode Current { get; internal set; }
        public IMenu Menu { get; } = Stubs.Android.DeviceHost.Menus.Create();
        public string Title { get; set; }
        public void Finish()
        {
            if (Current == this) Current = null;
            Callback.OnDestroyActionMode(this);
        }

        public interface ICallback
        {
            bool OnActionItemClicked(ActionMode mode, IMenuItem item);
            bool OnCreateActionMode(ActionMode mode, IMenu menu);
            void OnDestroyActionMode(ActionMode mode);
            bool OnPrepareActionMode(ActionMode mode, IMenu menu);
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Title { get; set; }
        public int TitleTextColor { get; private set; }
        public void SetTitleTextColor(int color) => TitleTextColor = color;
    }

    public class AppCompatTextView : TextView
    {
        /// <summary>
        /// The handle and ownership are ignored and the view is built with a null context, unlike
        /// the binding's constructor, which wraps the existing Java object.
        /// </summary>
        protected AppCompatTextView(IntPtr javaReference, JniHandleOwnership transfer) : base((Context)null) { }
        public AppCompatTextView(Context context) : base(context) { }
        public AppCompatTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class AppCompatButton : Button
    {
        protected AppCompatButton(IntPtr javaReference, JniHandleOwnership transfer) : base((Context)null) { }
        public AppCompatButton(Context context) : base(context) { }
        public AppCompatButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class AppCompatRadioButton : RadioButton
    {
        public AppCompatRadioButton(Context context) : base(context) { }
        public AppCompatRadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    // Keeps the share intent; the menu item hands it to the share sheet.
    public class ShareActionProvider : Java.Lang.Object
    {
        public ShareActionProvider(Context context) { }
        protected ShareActionProvider(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent ShareIntent { get; private set; }
        public virtual void SetShareIntent(Intent shareIntent) => ShareIntent = shareIntent;

        public interface IOnShareTargetSelectedListener
        {
            bool OnShareTargetSelected(ShareActionProvider source, Intent intent);
        }
    }
}

namespace Android.Support.V7.Preferences
{
    public class Preference : Java.Lang.Object
    {
        public Preference(Context context) { }
    }
}
