/*
 * Static facade over the platform's IAppIdGenerator: each property forwards to the implementation,
 * which is fetched from the Mvx container on first use and kept for later calls. Only VisitUUID
 * can be written; the rest are read-only views of app, OS, phone, locale and push-notification
 * details.
 */
namespace VALLAREN.BL.Core
{
    using MvvmCross.Core;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using MvvmCross.Plugins.File;
    using MvvmCross.Plugins.Messenger;

    /// <summary>
    /// Proxy class that hide concrete implementation
    /// </summary>
    public static class DeviceInfo
    {
        /// <summary>
        /// Cached implementation; it stays null until DeviceInformation is first read.
        /// </summary>
        private static IAppIdGenerator deviceInformation;

        private static IAppIdGenerator DeviceInformation
        {
            get
            {
                // An IAppIdGenerator has to be registered in the Mvx container before any property
                // here is first read; after the first successful lookup the same instance is
                // reused.
                return deviceInformation ?? (deviceInformation = Mvx.GetSingleton<IAppIdGenerator>());
            }
        }

        public static string AppVersion
        {
            get { return DeviceInformation.AppVersion; }
        }

        public static string OsVersion
        {
            get { return DeviceInformation.OsVersion; }
        }

        public static string PhoneId
        {
            get { return DeviceInformation.PhoneId; }
        }

        public static string PhoneModel
        {
            get { return DeviceInformation.PhoneModel; }
        }

        public static string Platform
        {
            get { return DeviceInformation.Platform; }
        }

        public static string Locale
        {
            get { return DeviceInformation.Locale; }
        }

        public static bool IsNotificationDisabled
        {
            get { return DeviceInformation.IsNotificationDisabled; }
        }

        public static string DeviceTokenForPush
        {
            get { return DeviceInformation.DeviceTokenForPush; }
        }

        public static string VisitUUID
        {
            get { return DeviceInformation.VisitUUID; }
            set { DeviceInformation.VisitUUID = value; }
        }
    }
}
