// Stand-in for Xamarin.Firebase (Core, Analytics, AppIndexing): analytics events go to the device's
// analytics record; app indexing and user actions succeed.
using Android.Content;
using Android.Gms.Tasks;
using Android.OS;
using Android.Runtime;
using Firebase.AppIndexing;

namespace Firebase
{
    public class FirebaseOptions : Java.Lang.Object
    {
        public string ApiKey { get; private set; }
        public string ApplicationId { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly FirebaseOptions options = new FirebaseOptions();
            public Builder SetApiKey(string apiKey) { options.ApiKey = apiKey; return this; }
            public Builder SetApplicationId(string applicationId) { options.ApplicationId = applicationId; return this; }
            public FirebaseOptions Build() => options;
        }
    }

    public class FirebaseApp : Java.Lang.Object
    {
        /// <summary>
        /// The options and name are ignored and every call returns a new app, where Firebase throws
        /// when a second app is given a name already in use.
        /// </summary>
        public static FirebaseApp InitializeApp(Context context, FirebaseOptions options, string name) => new FirebaseApp();
    }
}

namespace Firebase.Analytics
{
    public class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();
        bool enabled = true;

        public static FirebaseAnalytics GetInstance(Context context) => instance;

        public void SetAnalyticsCollectionEnabled(bool enabled) => this.enabled = enabled;

        public void LogEvent(string name, Bundle parameters)
        {
            if (enabled)
                Stubs.Android.Analytics.Record("firebase", name, parameters?.ToString() ?? "");
        }
    }
}

namespace Firebase.AppIndexing
{
    public interface IAction : IJavaObject { }

    public class Indexable : Java.Lang.Object { }

    public class FirebaseAppIndex : Java.Lang.Object
    {
        public static readonly FirebaseAppIndex Instance = new FirebaseAppIndex();
        public Task Update(params Indexable[] indexables) => new Task();
    }

    public class FirebaseUserActions : Java.Lang.Object
    {
        public static readonly FirebaseUserActions Instance = new FirebaseUserActions();
        public Task End(IAction action) => new Task();
    }
}

namespace Firebase.AppIndexing.Builders
{
    public class IndexableBuilder : Java.Lang.Object
    {
        public IndexableBuilder SetName(string name) => this;
        public IndexableBuilder SetUrl(string url) => this;
        public Indexable Build() => new Indexable();
    }

    public static class Actions
    {
        public static IAction NewView(string name, string url) => new View();

        class View : Java.Lang.Object, IAction { }
    }
}
