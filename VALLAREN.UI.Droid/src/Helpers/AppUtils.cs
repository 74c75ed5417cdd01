using Android.Content;
using Android.OS;
using VALLAREN.BL.Core;
using Secure = Android.Provider.Settings.Secure;

namespace VALLAREN.UI.Droid.Helpers
{
    /// <summary>
    /// Device checks, and the device id and install referrer kept in the core's settings.
    /// </summary>
    public static class AppUtils
    {
        public static bool IsEmulator()
        {
            return Build.Fingerprint.StartsWith("generic") || Build.Model.Contains("Emulator") || Build.Model.Contains("Android SDK built for x86");
        }

        public static bool CheckConnectivity(Context context)
        {
            return ConnectivityCheck.IsConnected();
        }

        /// <summary>
        /// The Facebook SDK ships inside the app, so it is always there.
        /// </summary>
        public static bool CheckForFacebookSDKAvailability()
        {
            return true;
        }

        /// <summary>
        /// The device id, stored once; the core tells Android from iOS by it.
        /// </summary>
        public static string GetUniqueDeviceId(Context context)
        {
            if (string.IsNullOrEmpty(Settings.AndroidDeviceId))
            {
                Settings.AndroidDeviceId = Secure.GetString(context.ContentResolver, Secure.AndroidId);
            }
            return Settings.AndroidDeviceId;
        }

        /// <summary>
        /// The install referrer, kept until it has been sent to the server.
        /// </summary>
        public static string GetAcquisitionData()
        {
            return Settings.ReferrerString;
        }

        public static void DeleteAcquisitionData()
        {
            Settings.ReferrerString = string.Empty;
        }
    }
}
