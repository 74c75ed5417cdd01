using System.Linq;
using Android;
using Android.App;
using Android.Gms.Auth.Api;
using Android.Gms.Auth.Api.SignIn;
using Android.Support.V4.App;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using Product.Droid;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Views;
using Xamarin.Facebook.Login;

namespace VALLAREN.UI.Droid.Helpers
{
    /// <summary>
    /// Social sign-in with Facebook, Google and LinkedIn. The accounts permission is asked first;
    /// the screen that asked goes on in OnRequestPermissionsResult with the request code.
    /// </summary>
    public static class SocialLoginHelper
    {
        public enum SocialLogin { Facebook, Google, Linkedin }

        public const int REQUEST_GOOGLE_ACCOUNTS = 1001;
        public const int REQUEST_FACEBOOK_ACCOUNTS = 1002;
        public const int REQUEST_LINKEDIN_ACCOUNTS = 1003;

        public static FacebookHelper facebookHelper;
        public static GooglePlusHelper gplusHelper;
        public static LinkedinHelper linkedinHelper;

        public static void InitializeGoogle()
        {
            gplusHelper = new GooglePlusHelper();
        }

        public static void GetAccountsPermissionCompatAsync(Activity activity, int requestCode)
        {
            ActivityCompat.RequestPermissions(activity, new[] { Manifest.Permission.GetAccounts }, requestCode);
        }

        public static void GetFacebookAccountAsync()
        {
            facebookHelper = new FacebookHelper();
            LoginManager.Instance.LogInWithReadPermissions(FacebookHelper.Activity, new[] { "public_profile", "email" });
        }

        public static void GetLinkedinAccountAsync()
        {
            linkedinHelper = new LinkedinHelper();
        }

        /// <summary>
        /// Copies the signed-in Google account into the social profile and signs up with it on the
        /// sign-up screen shown last. Without an account only the loader is taken down.
        /// </summary>
        public static void GetGoogleAccount()
        {
            Auth.GoogleSignInApi.SilentSignIn(gplusHelper._googleApiClient).SetResultCallback(new ResultCallback<GoogleSignInResult>(result =>
            {
                var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity as HomeView;
                if (!result.IsSuccess)
                {
                    activity?.DismissAndHUD();
                    return;
                }
                var profile = JRDroidApplication.SocialProfile;
                profile.Name = result.SignInAccount.GivenName;
                profile.Surname = result.SignInAccount.FamilyName;
                profile.Email = result.SignInAccount.Email;
                profile.PhotoUrl = result.SignInAccount.PhotoUrl?.ToString();
                var viewModel = activity?.SupportFragmentManager.Fragments.OfType<MvxFragment>().Select(f => f.ViewModel).OfType<BaseSignViewModel>().LastOrDefault();
                viewModel?.DoSignUpCommandWithGoogle.Execute(profile);
            }));
        }
    }
}
