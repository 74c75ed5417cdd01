// Stand-in for Mono.Android (Android.App): the Activity and Application members the app calls and
// overrides (the device runs the lifecycle), services, dialogs, notifications, pending intents and
// the manifest attributes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    public partial class Activity
    {
        // Set by the device: StartActivityForResult hands the intent and request code to it.
        public static Action<Activity, Intent, int> ResultStarter;

        View content;
        Window window;
        public virtual Intent Intent { get; set; }
        public virtual string Title { get; set; }
        public Application Application => Application.Context as Application;
        public Window Window => window ??= new Window();
        public bool IsFinishing { get; private set; }
        public View ContentView => content;
        public View CurrentFocus => content?.FindFocus();
        public virtual MenuInflater MenuInflater => new MenuInflater(this);

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.From(this).Inflate(layoutResID, null));
        public virtual void SetContentView(View view) => Window.DecorView = content = view;
        public View FindViewById(int id) => content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);
        public virtual void Finish() => IsFinishing = true;
        public void RunOnUiThread(Action action)
        {
            if (Stubs.Android.DeviceHost.Looper.IsUiThread) action(); else new Handler().Post(action);
        }
        /// <summary>
        /// When the device has set no starter, this does nothing and no result ever arrives.
        /// </summary>
        public virtual void StartActivityForResult(Intent intent, int requestCode) => ResultStarter?.Invoke(this, intent, requestCode);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            OnBackPressed();
            return true;
        }
        /// <summary>
        /// Returns false in this stub, unlike Android, where the base Activity returns true and so
        /// lets the options menu be shown.
        /// </summary>
        public virtual bool OnCreateOptionsMenu(IMenu menu) => false;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }

    public partial class Application
    {
        public static Context Context { get; set; }
        /// <summary>
        /// Application.Context is set only when this base OnCreate runs, so an override that skips
        /// base leaves it null. In Xamarin the runtime sets it before OnCreate.
        /// </summary>
        public virtual void OnCreate() => Context = this;
    }

    public abstract class Service : Context
    {
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnDestroy() { }
        public virtual void OnTaskRemoved(Intent rootIntent) { }
    }

    public enum StartCommandResult { Sticky = 1, NotSticky = 2 }
    [Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    public class Dialog : Java.Lang.Object
    {
        // The dialogs on screen, for the device.
        public static readonly List<Dialog> Showing = new List<Dialog>();
        public Dialog(Context context) { Context = context; }
        public Context Context { get; }
        public Window Window { get; } = new Window();
        public bool IsShowing => Showing.Contains(this);
        public virtual void SetContentView(View view) => Window.DecorView = view;
        public virtual void Show() { if (!IsShowing) Showing.Add(this); }
        public virtual void Dismiss() => Showing.Remove(this);
    }

    public class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context) { }
        public string Title { get; private set; }
        public string Message { get; private set; }
        public Dictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons { get; } = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

        // Runs a button's handler and closes the dialog, as a tap on it does.
        public void Click(int which)
        {
            if (Buttons.TryGetValue(which, out var b)) b.Handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[-1] = (text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[-2] = (text, handler); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(dialog.Context.GetString(textId), handler);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(dialog.Context.GetString(textId), handler);
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    public class Notification : Java.Lang.Object
    {
        public string Title, Text;
        public PendingIntent ContentIntent;
        public bool AutoCancel;
    }

    public class NotificationManager : Java.Lang.Object
    {
        // The notifications in the status bar, by id, for the device.
        public static readonly Dictionary<int, Notification> Active = new Dictionary<int, Notification>();
        public void Notify(int id, Notification notification) { lock (Active) Active[id] = notification; }
    }

    [Flags] public enum PendingIntentFlags { UpdateCurrent = 0x08000000 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Context context, Intent intent, bool broadcast) { Context = context; Intent = intent; IsBroadcast = broadcast; }
        public Context Context { get; }
        public Intent Intent { get; }
        public bool IsBroadcast { get; }
        /// <summary>
        /// The request code and flags are ignored, and each call gives a new PendingIntent holding
        /// this very intent. Android instead hands back the existing one for an equal intent and
        /// request code, and with UpdateCurrent it replaces that one's extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, false);
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, true);
        public void Send()
        {
            if (IsBroadcast) Context.SendBroadcast(Intent); else Context.StartActivity(Intent);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Icon { get; set; }
        public string Label { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool MainLauncher { get; set; }
        public string Name { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
        public bool HardwareAccelerated { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public bool AutoVerify { get; set; }
        public string[] Categories { get; set; }
        public string DataHost { get; set; }
        public string[] DataHosts { get; set; }
        public string[] DataPathPrefixes { get; set; }
        public string DataScheme { get; set; }
        public string[] DataSchemes { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Value { get; set; }
    }
}
