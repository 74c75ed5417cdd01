/*
 * Handles LinkedIn sign-in through the SDK's shared LISessionManager for the current top activity.
 * The constructor initialises the session with the basic profile, share and email permissions and
 * registers this object as the auth listener. On success with a valid session, it fetches the
 * profile through APIHelper and hands the response to the fragment in content_frame. On error, it
 * shows a sign-in or sign-up error dialog on the HomeView and clears the session.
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
using Com.Linkedin.Platform;
using Com.Linkedin.Platform.Utils;
using Android.Widget;
using Com.Linkedin.Platform.Errors;
using Com.Linkedin.Platform.Listeners;
using Org.Json;
using Newtonsoft.Json;
using Android.Runtime;

namespace VALLAREN.UI.Droid.Helpers
{
	public class LinkedinHelper : Java.Lang.Object, IAuthListener
	{
		private MvvmCross.Droid.Support.V7.AppCompat.MvxCachingFragmentCompatActivity Context;
		public LISessionManager _LISessionManager;

		/// <summary>
		/// PErmissions for the linkedin
		/// </summary>
		/// <returns>The scope.</returns>
		private static Scope BuildScope()
		{
			return Scope.Build(Scope.RBasicprofile, Scope.WShare, Scope.REmailaddress);
		}
		/// <summary>
		/// Profile request url for linkedin
		/// </summary>
		private string url = "https://api.linkedin.com/v1/people/~:(id,first-name,last-name,picture-url,email-address)";
		public LinkedinHelper()
		{
			Context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxCachingFragmentCompatActivity;
			_LISessionManager = LISessionManager.GetInstance(Context);
			_LISessionManager.Init(Context, BuildScope(), this, true);
		}

		public void OnAuthError(LIAuthError p0)
		{
			AlertDialogHelper.BuildDialog(Context, BL.Core.ErrorMessage.AlertType.Error,
			                              ((HomeView)(Context)).ViewModel.TextSource.GetText("SocialErrorMessageTitle"),
			                              ((HomeView)(Context)).ViewModel.IsSignUp ? ((HomeView)(Context)).ViewModel.TextSource.GetText("LinkedInSignUpAlert")
			                              : ((HomeView)Context).ViewModel.TextSource.GetText("LinkedinSignInAlert"));
			// Clearing the session makes the next attempt start without the failed session's
			// state.
			_LISessionManager.ClearSession();
		}

		public void OnAuthSuccess()
		{
			if (LISessionManager.GetInstance(Context).Session.IsValid)
			{
				// Context comes from an as cast and is null when the top activity was of another
				// type; in that case no request is made.
				if (Context != null)
				{
					// The response goes to the fragment currently in content_frame. If that
					// fragment is not an IApiListener, null is passed as the callback.
					var apiListener = Context.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame) as IApiListener;
					APIHelper.GetInstance(Context).GetRequest(Context, url, apiListener);
				}
			}
		}
	}

	internal class Person
	{
		public string id;
		public string firstName;
		public string lastName;
		public string emailAddress;
		public string pictureUrl;
	}
}
