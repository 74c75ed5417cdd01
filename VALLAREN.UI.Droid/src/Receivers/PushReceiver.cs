namespace VALLAREN.UI.Droid.Receivers
{
	using Android.App;
	using Android.Content;
	using Android.Content.PM;
	using Android.OS;
	using Android.Runtime;
	using Android.Text;
	using Android.Util;

	using global::VALLAREN.BL.Core;
	using global::VALLAREN.UI.Droid.Helpers;
	using global::VALLAREN.UI.Droid.Views;

	using Gcm.Client;

	using BrameFen.Android;

	using MvvmCross.Droid.Platform;

	using Android.Graphics;
	using Android.Support.V4.App;

	using Xamarin.Facebook;
	using System.Threading.Tasks;
	using VALLAREN.UI.Droid.CustomChromeTabs;

	using Android.Support.CustomTabs;
	using VALLAREN.UI.Droid.Views.Fragments;

	using MvvmCross.Platform.Droid.Platform;

	using Android.Widget;
	using MvvmCross.Platform;

	[Service]
    [Register("jr.ui.droid.receivers.JRGCMIntentService")]
    public class JRGCMIntentService : GcmServiceBase
    {
        #region Fields

        private const string TAG = "JRGCMIntentService";

        #endregion Fields

        #region Constructors

        public JRGCMIntentService() : base(new[] { "YOUR_GCM_SENDER_ID" }) { }

        #endregion

        protected override void OnRegistered(Context context, string registrationId)
        {
            LogMsg("GCM Registered: " + registrationId);
            try
            {
                Settings.DeviceTokenForPush = registrationId;
                PreferencesManager.setPreferenceByKey(context, "pref.gcm.regid", registrationId);
                PreferencesManager.setPreferenceByKey(context, "pref.gcm.regid.app.version", Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionName.ToString());
            }
            catch (System.Exception ex)
            {
                PreferencesManager.setPreferenceByKey(context, "pref.gcm.regid", "");
                PreferencesManager.setPreferenceByKey(context, "pref.gcm.regid.app.version", "");
                GcmClient.SetRegisteredOnServer(context, false);
                Log.Error(JRGCMIntentService.TAG, "Something goes wrong during landerex subscribe with GCM registration id, ex: " + ex.Message);
            }
        }

        protected override void OnUnRegistered(Context context, string registrationId)
        {
            LogMsg("GCM Unregistered: " + registrationId);
        }

        protected override void OnMessage(Context context, Intent intent)
        {
            LogMsg("GCM OnMessage");
            GcmClient.SetRegisteredOnServer(context, true);
            try
            {
                Settings.CurrentTrafficSource = LanderexTrafficSource.Notification;
                Intent resultIntent = null;
                string jobalertMessage = null;
                string message = intent.GetStringExtra("alert");
                string statements = intent.GetStringExtra("statements");
                LogMsg("HandleMessage|Jobalert request received");

                jobalertMessage = message;
                MvxAndroidSetupSingleton.EnsureSingletonAvailable(context).EnsureInitialized();
                resultIntent = new Intent(context, typeof(HomeView));
                resultIntent.PutExtra("from_notification", true);
                if (!string.IsNullOrEmpty(statements))
                {
                    resultIntent.PutExtra("statements", statements);
                }

                resultIntent.SetAction("RecentSearches");
                resultIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                LogMsg($"intent: {resultIntent} - jobalertMessage: {jobalertMessage}");

                NotificationHandler.GenerateStatuBarNotificationWithVibration(this, jobalertMessage, resultIntent);
            }
            catch (System.Exception ex)
            {
                Log.Error(JRGCMIntentService.TAG, "Some error occurred during status bar notification after push message received, ex: " + ex.Message);
            }
        }

        protected override bool OnRecoverableError(Context context, string errorId)
        {
            Log.Warn(JRGCMIntentService.TAG, "Recoverable Error: " + errorId);
            PreferencesManager.setPreferenceByKey(context, "pref.gcm.regid", "");
            PreferencesManager.setPreferenceByKey(context, "pref.gcm.regid.app.version", "");
            GcmClient.SetRegisteredOnServer(context, false);
            return base.OnRecoverableError(context, errorId);
        }

        protected override void OnError(Context context, string errorId)
        {
            Log.Error(JRGCMIntentService.TAG, "GCM Error: " + errorId);
            PreferencesManager.setPreferenceByKey(context, "pref.gcm.regid", "");
            PreferencesManager.setPreferenceByKey(context, "pref.gcm.regid.app.version", "");
            GcmClient.SetRegisteredOnServer(context, false);
        }

        private void LogMsg(string msg)
        {
#if LOGGING
            try
            {
                LogUtilities logUtilities = new LogUtilities();
                logUtilities.AddLog(msg);
            }
            catch (System.Exception)
            {
            }
#endif
        }
    }

	[Service]
    [Register("jr.ui.droid.receivers.LocalyticsPushService")]
    public class LocalyticsPushService : GcmListenerService
	{
		#region Fields

		private const string TAG = "LocalyticsPushReceive";

		#endregion Fields

		public override void OnMessageReceived(string from, Bundle data)
		{
			string statements = data.GetString("statements");
			string message = data.GetString("message");

			if (message == null) return;
			if (statements == null)
			{
				base.OnMessageReceived(from, data);
				return;
			}

			if (!TextUtils.IsEmpty(message))
			{
				try
				{
					Settings.CurrentTrafficSource = LanderexTrafficSource.Localytics;
					Intent resultIntent = null;

					resultIntent = new Intent(this, typeof(HomeView));
					resultIntent.PutExtra("from_notification", true);
					if (!string.IsNullOrEmpty(statements))
					{
						resultIntent.PutExtra("statements", statements);
					}

					resultIntent.SetAction("RecentSearches");
					resultIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
					this.LogMsg($"intent: {resultIntent} - jobalertMessage: {message}");

					resultIntent.PutExtra("ll", data.GetString("ll"));

					NotificationHandler.GenerateStatuBarNotificationWithVibration(this, message, resultIntent);
				}
				catch (System.Exception ex)
				{
					Log.Error(LocalyticsPushService.TAG, "Some error occurred during status bar notification after push message received, ex: " + ex.Message);
				}
			}
		}

		private void LogMsg(string msg)
		{
			Log.Debug(LocalyticsPushService.TAG, msg);
		}
	}

	[BroadcastReceiver(Enabled = true, Exported = false, Name = "jr.ui.droid.receivers.ActionBroadCastReceiver")]
	[IntentFilter(new[] { ActionBroadCastReceiver.ACTION_SAVE })]
	[IntentFilter(new[] { ActionBroadCastReceiver.ACTION_SHARE })]
	[IntentFilter(new[] { ActionBroadCastReceiver.ACTION_NEXT })]
	[Register("jr.ui.droid.receivers.ActionBroadCastReceiver")]
	public class ActionBroadCastReceiver : BroadcastReceiver
	{
		#region Fields

		private const string ACTION_SAVE = "com.landerex.SAVE_ADVERT";
		private const string ACTION_SHARE = "com.landerex.SHARE_ADVERT";
		private const string ACTION_NEXT = "com.landerex.NEXT_ADVERT";

		#endregion Fields
		
		public async override void OnReceive(Context context, Intent intent)
		{
			HomeView homeview = MvvmCross.Platform.Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity as HomeView;

			if (homeview != null) await this.ExecuteAction(homeview, intent);
		}

		private async Task ExecuteAction(HomeView context, Intent intent)
		{
			IJobSeekerService jobSeekerService = Mvx.Resolve<IJobSeekerService>();
			if (jobSeekerService != null && (ACTION_SAVE.Equals(intent.Action) || ACTION_SHARE.Equals(intent.Action)))
			{
				JobSeeker js = await jobSeekerService.GetJobSeekerLocallyByCountry(Settings.CurrentCountry);

				AdvertListView advertListFragment = context.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame) as AdvertListView;

				if (advertListFragment != null)
				{
					this.SaveOrDeleteOnSerp(context, intent, advertListFragment, js.IsConfirmed);
				}
				else
				{
					HomeFragment homeFragment = context.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame) as HomeFragment;
					FavouriteAdvertView favouriteFragment = homeFragment?.ChildFragmentManager.FindFragmentByTag("favouriteTag") as FavouriteAdvertView;
					
					if (favouriteFragment != null)
					{
						this.SaveOrDeleteOnFavourite(context, intent, favouriteFragment, js.IsConfirmed);
					}
				}
			}
			else if (jobSeekerService != null && ACTION_NEXT.Equals(intent.Action))
			{
				if (context.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame) is AdvertListView)
				{
					AdvertListView adv = (AdvertListView)context.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
					adv.LaunchNextAdvert();
					adv.ViewModel.BaseGoToNextAdvertViewCommand.Execute(adv.ViewModel.ListAdvertNext[0]);

					CustomTabsSession tabsSession = SessionHelper.GetCurrentSession();
					if (adv.ViewModel.ListAdvertNext.Count > 1)
					{
						tabsSession.SetSecondaryToolbarViews(adv.CreateRemoteViews(), AdvertListView.GetClickableIDs(), AdvertListView.GetOnClickPendingIntent(context));
					}
					else
					{
						tabsSession.SetSecondaryToolbarViews(null, null, null);
					}
				}
			}
		}
		
		private void SaveOrDeleteOnSerp(MvvmCross.Droid.Support.V7.AppCompat.MvxCachingFragmentCompatActivity context, Intent intent, AdvertListView advertListFragment, bool isConfirmed = false)
		{
			if (ACTION_SAVE.Equals(intent.Action))
			{
				if (isConfirmed)
				{
					advertListFragment.ViewModel.Advert.IsFavourite = !advertListFragment.ViewModel.Advert.IsFavourite;
					VALLAREN.BL.Core.Utils.Messenger.Publish(new FavouriteAdvertSaveMessage(this, advertListFragment.ViewModel.Advert, advertListFragment.ViewModel));
					
					if (advertListFragment.ViewModel.Advert.IsFavourite)
					{
						Toast.MakeText(context, advertListFragment.ViewModel.TextSource.GetText(TextKey.JobSavedToastMessage), ToastLength.Short).Show();
					}
					else
					{
						Toast.MakeText(context, advertListFragment.ViewModel.TextSource.GetText(TextKey.JobDeletedToastMessage), ToastLength.Short).Show();
					}
				}
				else
				{
					Toast.MakeText(context, advertListFragment.ViewModel.TextSource.GetText(TextKey.SignUpToastMessage), ToastLength.Short).Show();
				}
			}
			else if (ACTION_SHARE.Equals(intent.Action))
			{
			    advertListFragment.ViewModel.ShareUrl.Execute(null);
			}
		}
		
		private void SaveOrDeleteOnFavourite(MvvmCross.Droid.Support.V7.AppCompat.MvxCachingFragmentCompatActivity context, Intent intent, FavouriteAdvertView favouriteFragment, bool isConfirmed = false)
		{
			if (ACTION_SAVE.Equals(intent.Action))
			{
				if (isConfirmed)
				{
					favouriteFragment.ViewModel.Advert.IsFavourite = !favouriteFragment.ViewModel.Advert.IsFavourite;
					VALLAREN.BL.Core.Utils.Messenger.Publish(new FavouriteAdvertSaveMessage(this, favouriteFragment.ViewModel.Advert, favouriteFragment.ViewModel));
					
					if (favouriteFragment.ViewModel.Advert.IsFavourite)
					{
						Toast.MakeText(context, favouriteFragment.ViewModel.TextSource.GetText(TextKey.JobSavedToastMessage), ToastLength.Short).Show();
					}
					else
					{
						Toast.MakeText(context, favouriteFragment.ViewModel.TextSource.GetText(TextKey.JobDeletedToastMessage), ToastLength.Short).Show();
					}
				}
				else
				{
					Toast.MakeText(context, favouriteFragment.ViewModel.TextSource.GetText(TextKey.SignUpToastMessage), ToastLength.Short).Show();
				}
			}
			else if (ACTION_SHARE.Equals(intent.Action))
			{
				favouriteFragment.ViewModel.ShareUrl.Execute(null);
			}
		}
    }

	[Register("jr.ui.droid.receivers.JRGCMBroadcastReceiver")]
	[BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
	[IntentFilter(new[] { Intent.ActionBootCompleted })]
	[IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new string[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new string[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new[] { "com.google.android.gcm.intent.RETRY" }, Categories = new string[] { "@PACKAGE_NAME@" })]
	class JRGCMBroadcastReceiver : GcmBroadcastReceiverBase<JRGCMIntentService>
	{
		#region Fields

		private const string TAG = "JRGCMBroadcastReceiver";

		#endregion Fields

		public override void OnReceive(Context context, Intent intent)
		{
			if (intent.HasExtra("localyticsUninstallTrackingPush")) { return; }

			if (intent.HasExtra("ll"))
			{
				var localyticsIntent = new Intent(context, typeof(LocalyticsPushService));
				localyticsIntent.SetAction("com.google.android.c2dm.intent.RECEIVE");
				localyticsIntent.PutExtras(intent);
				context.StartService(localyticsIntent);
			}
			else
			{
				base.OnReceive(context, intent);
			}

			if (intent.Action.Equals("com.google.android.c2dm.intent.REGISTRATION"))
			{
				Localytics.PushRegistrationId = intent.GetStringExtra("registration_id");
			}
		}
	}
}
