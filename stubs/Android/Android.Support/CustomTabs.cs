// Stand-in for the Android custom tabs support library (Xamarin.Android.Support.CustomTabs): the
// intent builder with its toolbar actions, and the client, session and service connection.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;

namespace Android.Support.CustomTabs
{
    // A launched tab stays the one shown, with its actions (label and pending intent) pressable.
    public class CustomTabsIntent : Java.Lang.Object
    {
        CustomTabsIntent(Builder builder) { Session = builder.Session; Actions = builder.Actions; }

        public static CustomTabsIntent Shown { get; private set; }
        public Intent Intent { get; } = new Intent(Intent.ActionView);
        public CustomTabsSession Session { get; }
        public IDictionary<string, PendingIntent> Actions { get; }

        public void LaunchUrl(Context context, Android.Net.Uri url)
        {
            Intent.SetData(url);
            Shown = this;
            context.StartActivity(Intent);
        }

        public class Builder : Java.Lang.Object
        {
            public Builder() { }
            public Builder(CustomTabsSession session) { Session = session; }

            internal CustomTabsSession Session { get; }
            internal IDictionary<string, PendingIntent> Actions { get; } = new Dictionary<string, PendingIntent>();

            /// <summary>
            /// These setters ignore their arguments and add nothing to Intent, unlike the library,
            /// which stores each choice as an intent extra.
            /// </summary>
            public Builder SetToolbarColor(int color) => this;
            public Builder SetShowTitle(bool showTitle) => this;
            public Builder SetCloseButtonIcon(Bitmap icon) => this;
            public Builder SetStartAnimations(Context context, int enterResId, int exitResId) => this;
            public Builder SetExitAnimations(Context context, int enterResId, int exitResId) => this;
            public Builder AddMenuItem(string label, PendingIntent pendingIntent) { Actions[label] = pendingIntent; return this; }
            public Builder SetActionButton(Bitmap icon, string description, PendingIntent pendingIntent) { Actions[description] = pendingIntent; return this; }

            public Builder SetSecondaryToolbarViews(RemoteViews remoteViews, int[] clickableIDs, PendingIntent pendingIntent)
            {
                Session?.SetSecondaryToolbarViews(remoteViews, clickableIDs, pendingIntent);
                return this;
            }

            public CustomTabsIntent Build() => new CustomTabsIntent(this);
        }
    }

    // The bottom toolbar a session shows: its views, their clickable ids and the intent they send.
    public class CustomTabsSession : Java.Lang.Object
    {
        internal CustomTabsSession() { }

        public RemoteViews SecondaryToolbarViews { get; private set; }
        public int[] ClickableIDs { get; private set; }
        public PendingIntent SecondaryToolbarIntent { get; private set; }

        public bool SetSecondaryToolbarViews(RemoteViews remoteViews, int[] clickableIDs, PendingIntent pendingIntent)
        {
            SecondaryToolbarViews = remoteViews;
            ClickableIDs = clickableIDs;
            SecondaryToolbarIntent = pendingIntent;
            return true;
        }
    }

    public class CustomTabsCallback : Java.Lang.Object { }

    public class CustomTabsClient : Java.Lang.Object
    {
        internal CustomTabsClient() { }

        // The device's browser serves custom tabs, unless the phone is started with VALLAREN_NO_CUSTOM_TABS
        // (no browser on it does); the connection is told at once.
        public static string GetPackageName(Context context, IList<string> packages) =>
            string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable("VALLAREN_NO_CUSTOM_TABS")) ? "com.android.browser" : null;

        /// <summary>
        /// This calls the connection synchronously and always returns true. The library instead
        /// binds through Context.BindService and reports the connection later.
        /// </summary>
        public static bool BindCustomTabsService(Context context, string packageName, CustomTabsServiceConnection connection)
        {
            connection.OnCustomTabsServiceConnected(new ComponentName(packageName ?? "", "CustomTabsService"), new CustomTabsClient());
            return true;
        }

        /// <summary>
        /// The callback is ignored and a session always comes back, whereas the library can return
        /// null when the service call fails.
        /// </summary>
        public CustomTabsSession NewSession(CustomTabsCallback callback) => new CustomTabsSession();
    }

    public abstract class CustomTabsServiceConnection : Java.Lang.Object, IServiceConnection
    {
        public abstract void OnCustomTabsServiceConnected(ComponentName name, CustomTabsClient client);
        public abstract void OnServiceDisconnected(ComponentName name);
        /// <summary>
        /// This is empty here. The library's version wraps the binder in a CustomTabsClient and
        /// calls OnCustomTabsServiceConnected.
        /// </summary>
        public void OnServiceConnected(ComponentName name, IBinder service) { }
    }
}
