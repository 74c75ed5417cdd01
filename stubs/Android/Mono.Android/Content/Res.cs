// Stand-in for Mono.Android (Android.Content.Res, Android.Content.PM): resources answer strings and
// identifiers through hooks the device fills; the package manager answers the app's own package.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        // Filled by the device: string resources by id, and identifiers by (name, type, package).
        public static Func<int, string> Strings;
        public static Func<string, string, string, int> Identifiers;
        internal static Resources Instance { get; } = new Resources();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();
        /// <summary>
        /// With no hook set this answers null, where Android throws Resources.NotFoundException for
        /// an unknown id.
        /// </summary>
        public string GetString(int id) => Strings?.Invoke(id);
        public int GetIdentifier(string name, string defType, string defPackage) => Identifiers?.Invoke(name, defType, defPackage) ?? 0;
        public Drawable GetDrawable(int id) => new BitmapDrawable(Android.Graphics.BitmapFactory.DecodeResource(this, id)) { ResourceId = id };

        public class Theme : Java.Lang.Object
        {
            public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray();
        }
    }

    // Attribute values from layouts are not read: every getter answers its default.
    public class TypedArray : Java.Lang.Object
    {
        public bool GetBoolean(int index, bool defValue) => defValue;
        public int GetColor(int index, int defValue) => defValue;
        public float GetDimension(int index, float defValue) => defValue;
        public string GetString(int index) => null;
        public void Recycle() { }
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int defaultColor) { }
    }

    public class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// Fixed at en-GB here, not taken from the device's settings as on Android.
        /// </summary>
        public Java.Util.Locale Locale { get; set; } = new Java.Util.Locale("en", "GB");
    }

    public sealed class AssetManager : Java.Lang.Object
    {
        // Set by the device: the folder the app's Assets/ are read from.
        public static string Root = "Assets";
        internal static AssetManager Instance { get; } = new AssetManager();
        /// <summary>
        /// A missing asset throws System.IO.FileNotFoundException here, rather than the Java.IO
        /// exception Android raises.
        /// </summary>
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Root, fileName));
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }
    public enum ScreenOrientation { Portrait = 1 }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    [Flags] public enum PackageInfoFlags { MetaData = 128 }

    public class PackageManager : Java.Lang.Object
    {
        // Set by the device from the app's manifest.
        public static string AppPackageName = "jr.ui.droid", AppVersionName = "1.0";
        public static Func<Intent, IList<ResolveInfo>> Resolver;
        internal static PackageManager Instance { get; } = new PackageManager();
        internal static ApplicationInfo AppInfo { get; } = new ApplicationInfo();

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
            => packageName == AppPackageName ? new PackageInfo { VersionName = AppVersionName }
                : throw new NameNotFoundException(packageName);
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags) => Resolver?.Invoke(intent) ?? new List<ResolveInfo>();

        public class NameNotFoundException : AndroidException
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName;
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        /// <summary>
        /// A fixed uid here; on Android each app's uid is assigned at install.
        /// </summary>
        public int Uid = 10000;
    }

    public class ActivityInfo : Java.Lang.Object
    {
        public string Name;
        public string PackageName;
    }

    public class ResolveInfo : Java.Lang.Object
    {
        public ActivityInfo ActivityInfo;
    }
}
