/*
 * Runs once per process start to set up analytics, attribution and push services before any screen
 * opens: AppsFlyer tracking, a named Firebase app, Localytics with a custom push look, and
 * Facebook, whose SDK start runs on a background task. It also records emulator and connectivity
 * flags and keeps a process-wide social sign-up profile in a static field. trackScreenView logs
 * Firebase events on demand after startup.
 */
using System;

using Android.App;
using Android.Runtime;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Helpers;
using System.Net.Http;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using Android.Content;
using Android.Views;
using LocalyticsBindingXamarinAndroid;
using BrameFen.Android;
using Com.Appsflyer;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.OS;
using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;
using Firebase;
using Firebase.Analytics;

namespace VALLAREN.UI.Droid
{
	[Application(Label="Landerex", Theme = "@style/Landerex", Icon = "@drawable/Icon", Debuggable = false, HardwareAccelerated = true, Name = "jr.ui.droid.JRDroidApplication")]
	[MetaData("com.facebook.sdk.ApplicationId", Value = "@string/facebook_app_id")]
	[MetaData("com.google.android.gms.version", Value = "@integer/google_play_services_version")]
	[MetaData("LOCALYTICS_APP_KEY", Value = "YOUR_LOCALYTICS_APP_KEY")]

    public class JRDroidApplication : Application
    {
		public static string SERPSCREEN = "Serp Screen";
		public static string CONFIRMATIONCREEN = "Confirmation Screen";
		public static string MYSEARCHESSCREEN = "MySearches Screen";
		public static string FAVOURITEJOBSCREEN = "FavouriteJob Screen";
		public static string PROFILESCREEN = "Profile Screen";
		public static string SIGNUPSCREEN = "Signup Screen";
		public static string SIGNINSCREEN = "Signin Screen";

		public bool IsTaskRoot;

		InizializeFacebookThread _initializeFacebookThread;

		/// <summary>
		/// The field is static, so it lives for the whole process. OnCreate creates it only when it
		/// is null, so an existing profile is kept.
		/// </summary>
		public static SignUpObjectView SocialProfile;

		public bool IsEmulator{ get; set;}

		public bool IsConnectionAvailable{ get; set;}

        public JRDroidApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
			LogMsg("OnCreate");

			if (SocialProfile == null)
				SocialProfile = new SignUpObjectView ();

			Com.Appsflyer.AppsFlyerLib.Instance.StartTracking(this,"YOUR_APPSFLYER_DEV_KEY");

			// The API key and app ID are read from string resources.
			var options = new FirebaseOptions.Builder()
				.SetApiKey(GetString(Resource.String.google_api_key))
				.SetApplicationId(GetString(Resource.String.google_app_id))
				.Build();

			// Firebase is initialised as a named app "Landerex" with options built from resources,
			// not as the default app.
			FirebaseApp.InitializeApp(this, options, "Landerex");


            
			// Localytics logging is switched off before AutoIntegrate, so the setting is already
			// in place when the SDK attaches to the application.
			BrameFen.Android.Localytics.LoggingEnabled = false;
			BrameFen.Android.Localytics.AutoIntegrate(this, "YOUR_LOCALYTICS_APP_KEY");

			Com.Appsflyer.AppsFlyerLib.Instance.StartTracking(this,"YOUR_APPSFLYER_DEV_KEY");
			// AppsFlyer conversion data is delivered to AppsFlyerConversionDelegate.
			Com.Appsflyer.AppsFlyerLib.Instance.RegisterConversionListener(this,new AppsFlyerConversionDelegate());

            LocalyticsEvents.SubscribeToAll();

            // Each Localytics push is restyled before display: the app small icon, a large icon
            // decoded from the roundjr drawable, the primary colour, a fixed title, an LED
            // blinking 1000 ms on and 500 ms off, and big-text style so a long campaign message
            // expands. The modified builder is what the handler returns.
            LocalyticsEvents.OnLocalyticsWillShowPushNotification += (builder, campaign) => 
                {
                    return builder.SetSmallIcon(NotificationHandler.notificationIcon)
                        .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.roundjr))
                        .SetColor(ContextCompat.GetColor(this,Resource.Color.ColorPrimary))
                        .SetContentTitle(NotificationHandler.TITLEPUSH)
                        .SetLights(ContextCompat.GetColor(this,Resource.Color.notification_light_color),1000,500)
                        .SetStyle( new Android.Support.V4.App.NotificationCompat.BigTextStyle().BigText(campaign.Message));
                };

            // Both flags are computed once here, and nothing in this class refreshes
            // IsConnectionAvailable later.
            IsEmulator = AppUtils.IsEmulator();

            IsConnectionAvailable = AppUtils.CheckConnectivity(this);

			this.InitializeFacebook ();

        }

		/// <summary>
		/// Logs a Firebase view_item event with item_name set to the Java simple class name of the
		/// given activity.
		/// </summary>
		public void trackScreenView(Activity activity,string screenName)
		{
			FirebaseAnalytics analytics = FirebaseAnalytics.GetInstance(this);
			Bundle bundle = new Bundle();
			bundle.PutString("item_name", activity.Class.SimpleName);
			analytics.LogEvent("view_item", bundle);

		}
			
		private void LogMsg(string msg)
		{
		}



		/// <summary>
		/// Does nothing if the SDK availability check fails. A new task starts when none exists or
		/// the last one is not Running (Pending or Finished), so a call made while one is running
		/// does not start a second.
		/// </summary>
		protected void InitializeFacebook()
		{
			LogMsg("initializeFacebook");

			if (AppUtils.CheckForFacebookSDKAvailability()) {

				LogMsg("initializeFacebook, facebook available");
				//check that facebook thread is not running, if not create new

				if (_initializeFacebookThread == null || _initializeFacebookThread.GetStatus () != AsyncTask.Status.Running) {
					LogMsg ("initializeFacebook, new thread");

					_initializeFacebookThread = new InizializeFacebookThread (this);
					_initializeFacebookThread.Execute ("init");
				} else {
					LogMsg ("initializeFacebook, old thread already running");
				}
			}
		}



		private class InizializeFacebookThread : BaseAsyncThread
		{
			readonly JRDroidApplication _context;

			public  InizializeFacebookThread(JRDroidApplication context)
			{
				_context = context;
			}


			/// <summary>
			/// Runs off the UI thread. Naming the thread only serves log output, and any failure
			/// there is logged and ignored so SDK setup still happens.
			/// </summary>
			protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] p0)
			{
				LogMsg("DoInBackground");

				try
				{
					if (String.IsNullOrEmpty(System.Threading.Thread.CurrentThread.Name)) {
						System.Threading.Thread.CurrentThread.Name = this.GetType().Name;
					}
					LogMsg("Inside DoInBackground for " + this.GetType().Name + ", current thread name: " + System.Threading.Thread.CurrentThread.Name);

				}
				catch (Exception ex) {
					LogWarn (ex.Message);
				}
					


				FacebookSdk.SdkInitialize(_context);

				// App activation is sent only after the SDK reports that it is initialized.
				if (FacebookSdk.IsInitialized) {
					AppEventsLogger.ActivateApp (_context, "YOUR_FACEBOOK_APP_ID");
				}


				return true;
			}
		}
	}
}
