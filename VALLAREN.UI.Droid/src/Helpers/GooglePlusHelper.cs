/*
 * Drives Google Sign-In through a GoogleApiClient bound to the current top activity. The
 * constructor builds sign-in options that ask for the email and releases an earlier helper's
 * client on the same activity. It then builds an auto-managed client with the sign-in, app
 * indexing and app invite APIs, enables Firebase Analytics collection, and requests any pending
 * invitation. Once connected, OnConnected starts the sign-in activity; a failed connection shows
 * an error dialog and tries the offered resolution. Both use request code 9001, so the activity
 * receives either result under that number.
 */
using System;

using Android.Gms.Common.Apis;
using Android.Util;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.App;
using Android.Support.CustomTabs;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Droid.Support.V7.AppCompat;
using Android.Gms.Auth.Api;
using Android.Gms.Common;
using Android.Gms.Auth.Api.SignIn;
using VALLAREN.UI.Droid.Views;
using VALLAREN.BL.Core;
using Android.Gms.AppInvite;
using Android.Gms.AppIndexing;
using Firebase.Analytics;
using Java.Interop;
using Product.Droid;

namespace VALLAREN.UI.Droid.Helpers
{
	public class GooglePlusHelper : Java.Lang.Object, GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener
	{
		public GoogleApiClient _googleApiClient { get; set; }
		public static int REQUEST_CODE_RESOLUTION_SIGNIN = 9001;
		private MvxCachingFragmentCompatActivity Context;
		public GooglePlusHelper()
		{
			// The as cast yields null when the top activity is not an
			// MvxCachingFragmentCompatActivity.
			Context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxCachingFragmentCompatActivity;
			var gso = new GoogleSignInOptions.Builder(GoogleSignInOptions.DefaultSignIn)
			           .RequestEmail()
			           .Build();
			// Releases the client built by the earlier helper (SocialLoginHelper still holds it
			// while this one is built) in this same activity, if any, so auto-manage can be
			// enabled again below.
			stopAutoManage();
			// Auto-manage ties connect and disconnect to the activity's lifecycle. That is why
			// OnConnected fires without an explicit Connect call.
			_googleApiClient = new GoogleApiClient.Builder((Context))
			                        .EnableAutoManage((FragmentActivity)(Context), this)
			                        .AddApi(Auth.GOOGLE_SIGN_IN_API, gso)
			                        .AddApi(AppIndex.API)
			                        .AddApi(AppInviteClass.API)
			                        .AddOnConnectionFailedListener(this)
			                        .Build();
			FirebaseAnalytics.GetInstance(Context).SetAnalyticsCollectionEnabled(true);
			// The invitation result is only read into a local and then discarded. Passing true
			// asks the API to launch the invitation's deep link when there is one.
			AppInviteClass.AppInviteApi.GetInvitation(_googleApiClient, Context, true)
				.SetResultCallback(new ResultCallback<IAppInviteInvitationResult>(result => { var status = result.Status.IsSuccess; } ));
		}

		private void stopAutoManage()
		{
			var previous = SocialLoginHelper.gplusHelper;
			// Runs only when the earlier helper has a client and was built for this same activity
			// instance; a client on another activity is left alone.
			if (previous?._googleApiClient != null && ReferenceEquals(previous.Context, Context))
			{
				previous._googleApiClient.StopAutoManage((FragmentActivity)(Context));
				previous._googleApiClient.Disconnect();
			}
		}

		//If the connection is successfull, then the sign In Intent is Displayed.
		public void OnConnected(Bundle connectionHint)
		{
			var signInIntent = Auth.GoogleSignInApi.GetSignInIntent(_googleApiClient);
			Context.StartActivityForResult(signInIntent, REQUEST_CODE_RESOLUTION_SIGNIN);
		}

		/// <summary>
		/// Code suspended (error code)
		/// </summary>
		public void OnConnectionSuspended(int cause)
		{
			Log.Debug(GetType().Name, "OnConnectionSuspended");
		}
		/// <summary>
		/// Code failed (error code)
		/// </summary>
		public void OnConnectionFailed(ConnectionResult result)
		{
			try
			{
				// Context is cast to HomeView here, and the message text depends on whether the
				// view model is in sign-up mode.
				AlertDialogHelper.BuildDialog(Context, ErrorMessage.AlertType.Error,
				                              ((HomeView)(Context)).ViewModel.TextSource.GetText("SocialErrorMessageTitle"),
				                              ((HomeView)(Context)).ViewModel.IsSignUp ? ((HomeView)(Context)).ViewModel.TextSource.GetText("GoogleSignUpAlert")
				                              : ((HomeView)Context).ViewModel.TextSource.GetText("GoogleSignInAlert"));
				result.StartResolutionForResult(Context, REQUEST_CODE_RESOLUTION_SIGNIN);
			}
			catch (IntentSender.SendIntentException ex)
			{
				// When the resolution intent cannot be sent, the client simply tries to connect
				// again.
				_googleApiClient.Connect();
				Log.Debug(GetType().Name, ex.Message);
			}
		}
	}
}
