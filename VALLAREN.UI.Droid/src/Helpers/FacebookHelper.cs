/*
 * Connects Facebook login to the app. The constructor stores the current top activity in a static
 * field, creates a callback manager and registers a callback with the login manager. On success
 * the callback requests the user's profile from the Graph API for the fragment in content_frame.
 * Cancel and error close the HomeView's HUD, and error also shows a sign-up or sign-in alert.
 * Handlers read the static activity when they fire, so a later instance changes the one they use.
 */
namespace VALLAREN.UI.Droid.Helpers
{
	using System;

	using Android.OS;
	using Android.Runtime;

	using global::VALLAREN.BL.Core;
	using global::VALLAREN.UI.Droid.Views;

	using MvvmCross.Droid.Support.V7.AppCompat;
	using MvvmCross.Platform;
	using MvvmCross.Platform.Droid.Platform;
	using Android.Support.V4.App;

	using Xamarin.Facebook;
	using Xamarin.Facebook.Login;


	public class FacebookHelper
	{
		public static MvxCachingFragmentCompatActivity Activity;

		public FacebookHelper()
		{
			FacebookHelper.Activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxCachingFragmentCompatActivity;
			this.CallbackManeger = CallbackManagerFactory.Create();

            FacebookCallback<LoginResult> facebookCallback = new FacebookCallback<LoginResult>()
            {
                HandleSuccess = loginResult =>
                {
	                if (FacebookHelper.Activity != null)
	                {
		                // The as cast leaves this null when the fragment doesn't implement the
		                // Graph callback.
		                GraphRequest.IGraphJSONObjectCallback fragment =
			                FacebookHelper.Activity.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame) as
				                GraphRequest.IGraphJSONObjectCallback;

						// Request information to Facebook
		                var request = GraphRequest.NewMeRequest(loginResult.AccessToken, fragment);

		                var queryParameters = new Bundle();
		                // Requests first and last name, email and a normal-size picture.
		                queryParameters.PutString("fields", "first_name,last_name,email,picture.type(normal)");
		                request.Parameters = queryParameters;

		                // Sends the request asynchronously; the reply goes to the fragment found
		                // above.
		                request.ExecuteAsync();
	                }
                },
                HandleCancel = () =>
                {
	                ((HomeView)(FacebookHelper.Activity)).DismissAndHUD();
                },
                HandleError = loginError =>
                {
	                ((HomeView)(FacebookHelper.Activity)).DismissAndHUD();
					AlertDialogHelper.BuildDialog(FacebookHelper.Activity, ErrorMessage.AlertType.Error, ((HomeView)(FacebookHelper.Activity)).ViewModel.TextSource.GetText("SocialErrorMessageTitle"), ((HomeView)(FacebookHelper.Activity)).ViewModel.IsSignUp ? ((HomeView)(FacebookHelper.Activity)).ViewModel.TextSource.GetText("FacebookSignUpAlert") : ((HomeView)(FacebookHelper.Activity)).ViewModel.TextSource.GetText("FacebookSignInAlert"));
                }


            };

			LoginManager.Instance.RegisterCallback(this.CallbackManeger, facebookCallback);
		}

		public ICallbackManager CallbackManeger { get; set; }

		/// <summary>
		/// Adapts the Java IFacebookCallback interface to optional .NET delegates; an unset
		/// delegate makes that event a no-op.
		/// </summary>
		public class FacebookCallback<TResult> : Java.Lang.Object, IFacebookCallback where TResult : Java.Lang.Object
		{
			public Action HandleCancel { get; set; }

			public Action<FacebookException> HandleError { get; set; }

			public Action<TResult> HandleSuccess { get; set; }

			public void OnCancel()
			{
				// Copied to a local so the null check and the call see the same delegate.
				Action handleCancel = HandleCancel;
				if (handleCancel != null)
				{
					handleCancel();
				}
			}

			public void OnError(FacebookException error)
			{
				Action<FacebookException> handleError = HandleError;
				if (handleError != null)
				{
					handleError(error);
				}
			}

			public void OnSuccess(Java.Lang.Object result)
			{
				Action<TResult> handleSuccess = HandleSuccess;
				if (handleSuccess != null)
				{
					// JavaCast converts the raw Java object to TResult, which is LoginResult here.
					handleSuccess(result.JavaCast<TResult>());
				}
			}
		}
	}
}
