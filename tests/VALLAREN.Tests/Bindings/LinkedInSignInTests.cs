/*
 * Drives LinkedIn sign-in through the binding the way the app does: Init gets a listener that, on
 * auth success, checks the session and requests the profile, and whose callbacks record either the
 * response text or an error. Each case first sets or removes the phone's LinkedIn account, which
 * decides the path. The asserts follow Init directly, so the test relies on every callback having
 * run before Init returns.
 */
using Android.App;
using Com.Linkedin.Platform;
using Com.Linkedin.Platform.Errors;
using Com.Linkedin.Platform.Listeners;
using Com.Linkedin.Platform.Utils;
using Stubs.Android;
using Xunit;

namespace VALLAREN.Tests.Bindings
{
    // The sign-in as LinkedinHelper drives it: Init with an auth listener, then the profile request.
    public class LinkedInSignInTests
    {
        const string ProfileUrl = "https://api.linkedin.com/v1/people/~:(id,first-name,last-name,picture-url,email-address)";

        /// <summary>
        /// One object serves as both auth and API listener, so the profile request can pass itself
        /// as the callback.
        /// </summary>
        class Listener : Java.Lang.Object, IAuthListener, IApiListener
        {
            public Activity Activity = new Activity();
            public string Profile, AuthError;

            public void OnAuthSuccess()
            {
                // The profile is requested only while the session is valid; otherwise Profile
                // stays null, which the cancel case expects.
                if (LISessionManager.GetInstance(Activity).Session.IsValid)
                    APIHelper.GetInstance(Activity).GetRequest(Activity, ProfileUrl, this);
            }
            /// <summary>
            /// Both error callbacks write AuthError, so an assert on it cannot tell an auth failure
            /// from a failed profile request.
            /// </summary>
            public void OnAuthError(LIAuthError p0) => AuthError = p0.ToString();
            public void OnApiSuccess(ApiResponse p0) => Profile = p0.ResponseDataAsString;
            public void OnApiError(LIApiError p0) => AuthError = p0.Message;
        }

        [Theory]
        [InlineData("ann@example.com", "{\"firstName\":\"Ann\",\"lastName\":\"Lee\",\"emailAddress\":\"ann@example.com\"}", null)]
        [InlineData(null, null, "USER_CANCELLED")]
        public void SignInEndsWithTheAccountsProfileOrTheCancelError(string email, string profile, string error)
        {
            DeviceAccounts.Set("linkedin", email, "Ann", "Lee");
            var listener = new Listener();
            var manager = LISessionManager.GetInstance(listener.Activity);
            // Clearing first means the final IsValid check reflects only this Init and not a
            // session left by the other case.
            manager.ClearSession();

            manager.Init(listener.Activity, Scope.Build(Scope.RBasicprofile, Scope.WShare, Scope.REmailaddress), listener, true);

            Assert.Equal(profile, listener.Profile);
            if (error == null) Assert.Null(listener.AuthError);
            else Assert.Contains(error, listener.AuthError);
            // A valid session is expected exactly when an account was set, that is, when no cancel
            // error was expected.
            Assert.Equal(email != null, manager.Session.IsValid);
        }
    }
}
