namespace VALLAREN.UI.Droid.Helpers
{
	using System;
	using Android.App;
	using Android.Content;
	using Android.Graphics;
	using Android.OS;
	using Android.Support.V4.App;
	using Android.Support.V4.Content;

	internal static class NotificationHandler
	{
		public static bool whiteIcon = ((int)Build.VERSION.SdkInt) >= 21 ? true : false;
		public static int notificationIcon = whiteIcon == true ? Resource.Drawable.jlogo : Resource.Drawable.ic_landerex;
		static long[] vibrationPattern = new long[] { 0, 500, 250, 500 };
		
		public static string TITLEPUSH = "Landerex";

		public static void GenerateStatuBarNotificationWithVibration(Context context, string message, Intent resultIntent)
		{
			LogMsg("GenerateStatuBarNotificationWithVibration");
			resultIntent.SetFlags(ActivityFlags.ReorderToFront);
			PendingIntent pending = PendingIntent.GetActivity(context, 0, resultIntent, PendingIntentFlags.UpdateCurrent);
			NotificationCompat.Builder builder = new NotificationCompat.Builder(context);
			builder.SetAutoCancel(true)
			.SetContentIntent(pending)
			.SetContentTitle(NotificationHandler.TITLEPUSH)
			.SetNumber(1)
			.SetSmallIcon(NotificationHandler.notificationIcon)
			.SetLargeIcon(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.ic_launcher))
			.SetContentText(message)
			.SetVibrate(NotificationHandler.vibrationPattern)
			.SetColor(ContextCompat.GetColor(context, Resource.Color.ui_theme))
			.SetLights(ContextCompat.GetColor(context, Resource.Color.white), 1000, 500)
			.SetStyle(new NotificationCompat.BigTextStyle().BigText(message));

			var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
		    notificationManager.Notify(1, builder.Build());
		}

		public static void GenerateStatuBarAnalyticsNotificationWithVibration(Context context, string message, Intent resultIntent)
		{
			LogMsg("GenerateStatuBarAnalyticsNotificationWithVibration");
			resultIntent.SetFlags(ActivityFlags.ReorderToFront);
			PendingIntent pending = PendingIntent.GetActivity(context, 0, resultIntent, PendingIntentFlags.UpdateCurrent);
			NotificationCompat.Builder builder = new NotificationCompat.Builder(context);
			builder.SetAutoCancel(true)
			.SetContentIntent(pending)
			.SetContentTitle(NotificationHandler.TITLEPUSH)
			.SetNumber(1)
			.SetSmallIcon(NotificationHandler.notificationIcon)
			.SetLargeIcon(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.ic_launcher))
			.SetContentText(message)
			.SetVibrate(NotificationHandler.vibrationPattern)
			.SetColor(ContextCompat.GetColor(context, Resource.Color.ui_theme))
			.SetLights(ContextCompat.GetColor(context, Resource.Color.white), 1000, 500)
			.SetStyle(new NotificationCompat.BigTextStyle().BigText(message));

			var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
			notificationManager.Notify(1, builder.Build());
		}

		private static void LogMsg(string msg)
		{
			#if LOGGING
			try
			{
				LogUtilities logUtilities = new LogUtilities();
				logUtilities.AddLog(msg);
			}
			catch (Exception)
			{
			}
			#endif
		}
	}
}
