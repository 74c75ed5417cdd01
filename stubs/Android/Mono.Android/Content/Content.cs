// Stand-in for Mono.Android (Android.Content): the Context members the app calls, Intent with its
// action, data, categories, flags and extras, receivers, service connections and shared preferences.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
    public partial class Context
    {
        public const string LayoutInflaterService = "layout_inflater", InputMethodService = "input_method",
            NotificationService = "notification", WindowService = "window";

        // Set by the device: what StartActivity, StartService and SendBroadcast hand to Android.
        public static Action<Context, Intent> ActivityStarter, ServiceStarter, BroadcastSender;

        public virtual Context ApplicationContext => Application.Context ?? this;
        public virtual string PackageName => PackageManager.AppPackageName;
        public virtual Resources Resources => Resources.Instance;
        public virtual AssetManager Assets => AssetManager.Instance;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual ApplicationInfo ApplicationInfo => PackageManager.AppInfo;
        public virtual Resources.Theme Theme => new Resources.Theme();
        public string GetString(int resId) => Resources.GetString(resId);
        /// <summary>
        /// Both overloads ignore their arguments and give a new TypedArray each time, unlike
        /// Android, where it holds the values read from the attribute set and theme.
        /// </summary>
        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs) => new TypedArray();
        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray();

        public virtual Java.Lang.Object GetSystemService(string name) => name switch
        {
            LayoutInflaterService => LayoutInflater.From(this),
            InputMethodService => new InputMethodManager(),
            NotificationService => new NotificationManager(),
            WindowService => new WindowManager(),
            _ => null,
        };

        public virtual void StartActivity(Intent intent) => ActivityStarter?.Invoke(this, intent);
        public virtual ComponentName StartService(Intent service) { ServiceStarter?.Invoke(this, service); return service.Component; }
        public virtual void SendBroadcast(Intent intent) => BroadcastSender?.Invoke(this, intent);
        /// <summary>
        /// Does nothing in this stub, unlike Android, which unbinds the connection and throws
        /// IllegalArgumentException for a connection that is not bound.
        /// </summary>
        public virtual void UnbindService(IServiceConnection conn) { }
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);
    }

    public enum FileCreationMode { Private = 0 }
    [Flags] public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x04000000, ReorderToFront = 0x00020000 }

    public partial class Intent : IParcelable
    {
        /// <summary>
        /// WriteToParcel writes nothing here, unlike Android, which writes the intent's action,
        /// data, type, flags, component and extras.
        /// </summary>
        public int DescribeContents() => 0;
        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags) { }

        public const string ActionView = "android.intent.action.VIEW", ActionSend = "android.intent.action.SEND",
            ActionMain = "android.intent.action.MAIN", ActionGetContent = "android.intent.action.GET_CONTENT",
            ActionChooser = "android.intent.action.CHOOSER", ActionBootCompleted = "android.intent.action.BOOT_COMPLETED",
            CategoryBrowsable = "android.intent.category.BROWSABLE", CategoryDefault = "android.intent.category.DEFAULT",
            CategoryAppEmail = "android.intent.category.APP_EMAIL",
            CategoryOpenable = "android.intent.category.OPENABLE", ExtraText = "android.intent.extra.TEXT",
            ExtraSubject = "android.intent.extra.SUBJECT", ExtraInitialIntents = "android.intent.extra.INITIAL_INTENTS",
            ExtraIntent = "android.intent.extra.INTENT", ExtraTitle = "android.intent.extra.TITLE";

        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); }

        Bundle extras;
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; set; }
        public ComponentName Component { get; private set; }
        public string Package { get; private set; }
        public IList<string> Categories { get; } = new List<string>();
        public string Scheme => Data?.Scheme;
        public Bundle Extras => extras == null ? null : new Bundle(extras);

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        /// <summary>
        /// SetType keeps any data set earlier, and SetData keeps the type, unlike Android, where
        /// each of these clears the other.
        /// </summary>
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent SetComponent(ComponentName component) { Component = component; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public static Intent CreateChooser(Intent target, string title)
            => new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        Intent Put(string name, object value) { (extras ??= new Bundle()).Map[name] = value; return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable[] value) => Put(name, value);
        public Intent PutExtras(Intent src) { if (src.extras != null) foreach (var e in src.extras.Map) Put(e.Key, e.Value); return this; }
        public bool HasExtra(string name) => extras != null && extras.Map.ContainsKey(name);
        public string GetStringExtra(string name) => extras?.GetString(name);
    }

    public class ContentResolver : Java.Lang.Object
    {
        internal static ContentResolver Instance { get; } = new ContentResolver();
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public ComponentName(Context pkg, Type cls) : this(pkg?.PackageName, cls.FullName) { ManagedType = cls; }
        public string PackageName { get; }
        public string ClassName { get; }
        public Type ManagedType { get; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Name { get; set; }
        public string Permission { get; set; }
    }

    public interface IServiceConnection : IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class IntentSender : Java.Lang.Object
    {
        public class SendIntentException : Android.Util.AndroidException
        {
            public SendIntentException(string message) : base(message) { }
        }
    }

    public interface ISharedPreferences : IJavaObject
    {
        bool GetBoolean(string key, bool defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
        void Apply();
    }

    // Shared preferences kept as JSON in <VALLAREN_DEVICE_DIR>/shared_prefs/<name>.json.
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string path;
        readonly Dictionary<string, object> values;

        SharedPreferences(string path)
        {
            this.path = path;
            values = System.IO.File.Exists(path)
                ? Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(System.IO.File.ReadAllText(path))
                : new Dictionary<string, object>();
        }

        internal static SharedPreferences Open(string name)
        {
            var dir = System.IO.Path.Combine(Environment.GetEnvironmentVariable("VALLAREN_DEVICE_DIR") ?? ".device", "shared_prefs");
            var path = System.IO.Path.GetFullPath(System.IO.Path.Combine(dir, name + ".json"));
            lock (open) return open.TryGetValue(path, out var p) ? p : open[path] = new SharedPreferences(path);
        }

        T Get<T>(string key, T defValue)
        {
            lock (values) return values.TryGetValue(key, out var v) && v != null ? (T)Convert.ChangeType(v, typeof(T)) : defValue;
        }
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);
        /// <summary>
        /// The editor is the preferences object itself, so a Put is seen by every reader at once
        /// even without Commit or Apply. Android buffers edits until Commit or Apply, and there
        /// Apply writes to disk in the background while Commit here writes at once.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        ISharedPreferencesEditor Put(string key, object value) { lock (values) values[key] = value; return this; }
        public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
        public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
        public void Apply() => Commit();
        public bool Commit()
        {
            lock (values)
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                System.IO.File.WriteAllText(path, Newtonsoft.Json.JsonConvert.SerializeObject(values));
            }
            return true;
        }
    }
}

namespace Android.Util
{
    public class AndroidException : Java.Lang.Exception
    {
        public AndroidException(string message) : base(message) { }
    }
}

namespace Android.Preferences
{
    using Android.Content;

    public class PreferenceManager : Java.Lang.Object
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
            => context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
    }
}
