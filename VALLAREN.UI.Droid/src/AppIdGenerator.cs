/*
 * Gives the shared core layer device and app identity on Android: generated IDs, a phone
 * identifier, app and OS version, model, locale country, notification state and push token. Most
 * values are read live from Android on each property access. Only the visit UUID is held in the
 * instance, and it keeps its value across callers because Setup registers this class as a lazy
 * singleton.
 */
using System;
using System.Net.Http;
using Android.Content.PM;
using Android.OS;
using VALLAREN.BL.Core;
using Android.App;
using Android.Support.V4.App;
using Mvx = MvvmCross.Platform.Mvx;
using MvvmCross.Platform.Droid.Platform;

namespace VALLAREN.UI.Droid
{
    public class AppIdGenerator : IAppIdGenerator
    {

        private string visitUUID;

        /// <summary>
        /// Parts are joined with no separators. For example, prefix "a", suffix "z" and
        /// usingPhoneId true give "a" + GUID + PhoneId + "z". A null or empty prefix or suffix is
        /// skipped.
        /// </summary>
        public string GenerateAppId(bool usingPhoneId = false, string prefix = null, string suffix = null)
        {
            string r = "";
            if (!String.IsNullOrEmpty(prefix))
                r += prefix;
            r += Guid.NewGuid().ToString();

            if (usingPhoneId)
                r += PhoneId;

            if (!String.IsNullOrEmpty(suffix))
                r += suffix;
     
            return r;
        }

        public string PhoneId
        {
            get
            {
                string deviceId = Settings.AndroidDeviceId;

                // A non-empty stored device ID is returned first, and the hardware fallback below
                // is read only when it is missing.
                if (!string.IsNullOrEmpty(deviceId))
                    return deviceId;
                   
                // Each lookup that throws leaves its part empty, so the result can be serial plus
                // Android ID, either one alone, or an empty string.
                string serial = "";
                try
                {
                    serial = Build.Serial;
                }
                catch (Exception ex) { }
                string id = "";
                try
                {
                    id = global::Android.Provider.Settings.Secure.GetString(Application.Context.ContentResolver, global::Android.Provider.Settings.Secure.AndroidId);
                }
                catch (Exception ex) { }
                return serial + id;
            }
        }

		public string AppVersion
		{
			get
			{
				string appversion = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
				return appversion;
			}

		}

        public string PhoneModel
        {
            get
            {
                string phoneModel;
                // Models longer than 49 characters are cut to their first 49.
                if (Build.Model.Length > 49)
                    phoneModel = Build.Model.Substring(0,49);
                else
                    phoneModel = Build.Model;
                return phoneModel;
            }
        }

        public string OsVersion
        {
            get { return "Android " + Build.VERSION.Release; }
        }

        public string Platform
        {
            get { return "Android"; }
        }


		public bool IsNotificationDisabled
		{
			get
			{
				// Needs a current top activity from MvvmCross. The result is the inverse of
				// whether notifications are enabled for the app.
				var notificationManagerCompat = NotificationManagerCompat.From (Mvx.Resolve<IMvxAndroidCurrentTopActivity> ().Activity);
				return !notificationManagerCompat.AreNotificationsEnabled ();
			}
		}

        public string DeviceTokenForPush
        {
            get
            {
                return Settings.DeviceTokenForPush;
            }
        }

        public string Locale
        {
            get
            {
				return Application.Context.Resources.Configuration.Locale.Country.ToLower ();
            }
        }

        public string VisitUUID
        {
            get
            {
                return visitUUID;
            }

            set { visitUUID = value; }
        }
    }
}
