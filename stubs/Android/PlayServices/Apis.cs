// Stand-in for Xamarin.GooglePlayServices (Base, Auth, AppIndexing, AppInvite, Tasks): the Google API
// client and its pending results. Google sign-in answers with the Google account the device holds,
// and with none as when the user cancels; there is never an app invitation.
using System;
using Android.App;
using Android.Content;
using Android.Gms.Auth.Api.SignIn;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Does nothing here. Play Services would start the activity that resolves the error and
        /// report back under the given request code.
        /// </summary>
        public void StartResolutionForResult(Activity activity, int requestCode) { }
    }
}

namespace Android.Gms.Common.Apis
{
    public class Api : Java.Lang.Object { }

    public class Statuses : Java.Lang.Object
    {
        public Statuses(bool isSuccess) { IsSuccess = isSuccess; }
        public bool IsSuccess { get; }
    }

    public interface IResult : IJavaObject { Statuses Status { get; } }

    public interface IResultCallback : IJavaObject { void OnResult(Java.Lang.Object result); }

    // A result that is already there: the callback gets it at once.
    public class PendingResult : Java.Lang.Object
    {
        readonly Java.Lang.Object result;
        public PendingResult(Java.Lang.Object result) { this.result = result; }
        /// <summary>
        /// The callback runs synchronously, before this call returns. The Play Services pending
        /// result delivers its callback later, through the main thread's handler.
        /// </summary>
        public void SetResultCallback(IResultCallback callback) => callback.OnResult(result);
    }

    public class GoogleApiClient : Java.Lang.Object
    {
        /// <summary>
        /// Connect does nothing and the builder keeps no listeners, so connection callbacks and
        /// failure listeners are never called, unlike the real client.
        /// </summary>
        public void Connect() { }
        public void Disconnect() { }
        public void StopAutoManage(FragmentActivity activity) { }

        public interface IConnectionCallbacks : IJavaObject
        {
            void OnConnected(Bundle connectionHint);
            void OnConnectionSuspended(int cause);
        }

        public interface IOnConnectionFailedListener : IJavaObject { void OnConnectionFailed(ConnectionResult result); }

        public class Builder : Java.Lang.Object
        {
            public Builder(Context context) { }
            public Builder EnableAutoManage(FragmentActivity activity, IOnConnectionFailedListener listener) => this;
            public Builder AddApi(Api api, Java.Lang.Object options = null) => this;
            public Builder AddOnConnectionFailedListener(IOnConnectionFailedListener listener) => this;
            public GoogleApiClient Build() => new GoogleApiClient();
        }
    }
}

namespace Android.Gms.Auth.Api
{
    public static class Auth
    {
        public static readonly global::Android.Gms.Common.Apis.Api GOOGLE_SIGN_IN_API = new global::Android.Gms.Common.Apis.Api();
        public static readonly IGoogleSignInApi GoogleSignInApi = new GoogleSignInApi();
    }

    public interface IGoogleSignInApi
    {
        Intent GetSignInIntent(GoogleApiClient client);
        PendingResult SilentSignIn(GoogleApiClient client);
    }

    class GoogleSignInApi : IGoogleSignInApi
    {
        // The sign-in screen of Play Services answers Ok with the phone's Google account, else Canceled.
        static GoogleSignInApi() => Stubs.Android.DeviceHost.ExternalApps.Answerers.Add(i => i.Action != "com.google.android.gms.auth.GOOGLE_SIGN_IN" ? null
            : (Stubs.Android.DeviceAccounts.Get("google") == null ? Result.Canceled : Result.Ok, new Intent()));

        public Intent GetSignInIntent(GoogleApiClient client) => new Intent("com.google.android.gms.auth.GOOGLE_SIGN_IN");

        public PendingResult SilentSignIn(GoogleApiClient client)
        {
            var a = Stubs.Android.DeviceAccounts.Get("google");
            return new PendingResult(new GoogleSignInResult(a == null ? null
                : new GoogleSignInAccount { Email = a.Email, GivenName = a.FirstName, FamilyName = a.LastName }));
        }
    }
}

namespace Android.Gms.Auth.Api.SignIn
{
    public class GoogleSignInOptions : Java.Lang.Object
    {
        public static readonly GoogleSignInOptions DefaultSignIn = new GoogleSignInOptions();

        public class Builder : Java.Lang.Object
        {
            public Builder(GoogleSignInOptions options) { }
            /// <summary>
            /// The requested scopes are ignored here. SilentSignIn always fills in the e-mail and
            /// names, whereas the SDK gives no e-mail unless it was requested.
            /// </summary>
            public Builder RequestEmail() => this;
            public GoogleSignInOptions Build() => new GoogleSignInOptions();
        }
    }

    public class GoogleSignInAccount : Java.Lang.Object
    {
        public string Email { get; set; }
        public string GivenName { get; set; }
        public string FamilyName { get; set; }
        public Android.Net.Uri PhotoUrl { get; set; }
    }

    public class GoogleSignInResult : Java.Lang.Object, IResult
    {
        public GoogleSignInResult(GoogleSignInAccount account) { SignInAccount = account; Status = new Statuses(account != null); }
        public GoogleSignInAccount SignInAccount { get; }
        public Statuses Status { get; }
        public bool IsSuccess => Status.IsSuccess;
    }
}

namespace Android.Gms.AppIndexing
{
    public static class AppIndex
    {
        public static readonly Api API = new Api();
    }
}

namespace Android.Gms.AppInvite
{
    public interface IAppInviteInvitationResult : IResult { }

    public interface IAppInviteApi
    {
        PendingResult GetInvitation(GoogleApiClient client, Activity activity, bool autoLaunchDeepLink);
    }

    public static class AppInviteClass
    {
        public static readonly Api API = new Api();
        public static readonly IAppInviteApi AppInviteApi = new NoInvitation();

        class NoInvitation : IAppInviteApi
        {
            public PendingResult GetInvitation(GoogleApiClient client, Activity activity, bool autoLaunchDeepLink) => new PendingResult(new Result());
        }

        class Result : Java.Lang.Object, IAppInviteInvitationResult
        {
            public Statuses Status { get; } = new Statuses(false);
        }
    }
}

namespace Android.Gms.Tasks
{
    public interface IOnSuccessListener : IJavaObject { void OnSuccess(Java.Lang.Object result); }

    public interface IOnFailureListener : IJavaObject { void OnFailure(Java.Lang.Exception e); }

    // A task that has succeeded: a success listener is called on the next turn of the UI thread.
    public class Task : Java.Lang.Object
    {
        public Task AddOnSuccessListener(Activity activity, IOnSuccessListener listener)
        {
            new Handler().PostDelayed(() => listener.OnSuccess(null), 0);
            return this;
        }

        public Task AddOnFailureListener(Activity activity, IOnFailureListener listener) => this;
    }
}
