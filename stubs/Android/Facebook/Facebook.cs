// Stand-in for Xamarin.Facebook (core, Login, AppEvents): login answers with the Facebook account
// the device holds, and with none as when the user cancels; the "me" request answers with that
// account's profile; app events go to the device's analytics record.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Newtonsoft.Json;
using Org.Json;
using Stubs.Android;

namespace Xamarin.Facebook
{
    public static class FacebookSdk
    {
        public static bool IsInitialized { get; private set; }
        public static void SdkInitialize(Context context) => IsInitialized = true;
    }

    public class FacebookException : Java.Lang.Exception
    {
        public FacebookException(string message) : base(message) { }
    }

    public interface IFacebookCallback : IJavaObject
    {
        void OnCancel();
        void OnError(FacebookException error);
        void OnSuccess(Java.Lang.Object result);
    }

    public interface ICallbackManager : IJavaObject
    {
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create() => new CallbackManager();

        // Login answers its callback directly, so no activity result is left for the manager.
        class CallbackManager : Java.Lang.Object, ICallbackManager
        {
            public bool OnActivityResult(int requestCode, int resultCode, Intent data) => false;
        }
    }

    public class AccessToken : Java.Lang.Object
    {
        internal AccessToken(DeviceAccount account) { Account = account; }
        internal DeviceAccount Account { get; }
    }

    public class GraphResponse : Java.Lang.Object
    {
        internal GraphResponse(JSONObject json) { JSONObject = json; }
        public JSONObject JSONObject { get; }
    }

    public class GraphRequest : Java.Lang.Object
    {
        readonly AccessToken token;
        readonly IGraphJSONObjectCallback callback;
        GraphRequest(AccessToken token, IGraphJSONObjectCallback callback) { this.token = token; this.callback = callback; }

        public Bundle Parameters { get; set; }

        public static GraphRequest NewMeRequest(AccessToken accessToken, IGraphJSONObjectCallback callback) => new GraphRequest(accessToken, callback);

        public void ExecuteAsync()
        {
            var a = token.Account;
            var json = new JSONObject(JsonConvert.SerializeObject(new Dictionary<string, string>
                { ["id"] = a.Email, ["first_name"] = a.FirstName, ["last_name"] = a.LastName, ["email"] = a.Email }));
            // The callback runs before ExecuteAsync returns, on the calling thread, and Parameters
            // is never read, so the same four fields come back whatever fields were asked for; the
            // id is the account's email.
            callback?.OnCompleted(json, new GraphResponse(json));
        }

        public interface IGraphJSONObjectCallback : IJavaObject { void OnCompleted(JSONObject p0, GraphResponse p1); }
    }
}

namespace Xamarin.Facebook.Login
{
    public class LoginResult : Java.Lang.Object
    {
        internal LoginResult(AccessToken accessToken) { AccessToken = accessToken; }
        public AccessToken AccessToken { get; }
    }

    public class LoginManager : Java.Lang.Object
    {
        public static readonly LoginManager Instance = new LoginManager();
        IFacebookCallback callback;

        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback) => this.callback = callback;

        /// <summary>
        /// No login screen is shown and the permissions are ignored: without a device account the
        /// callback gets OnCancel, and OnError is never called.
        /// </summary>
        public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions)
        {
            var account = DeviceAccounts.Get("facebook");
            if (account == null) callback?.OnCancel();
            else callback?.OnSuccess(new LoginResult(new AccessToken(account)));
        }
    }
}

namespace Xamarin.Facebook.AppEvents
{
    public class AppEventsLogger : Java.Lang.Object
    {
        public static AppEventsLogger NewLogger(Context context) => new AppEventsLogger();
        public static void ActivateApp(Application application, string applicationId) => Analytics.Record("facebook", "fb_mobile_activate_app", "");
        public void LogEvent(string eventName) => Analytics.Record("facebook", eventName, "");
    }
}
