/*
 * Gives static typed access to persisted key/value preferences held by CrossSettings. Each
 * property reads its key with a fallback for when nothing is stored yet, and writes on set. The
 * platform is inferred from whether an Android device id has been stored. The traffic source is
 * kept as its enum name.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace VALLAREN.BL.Core
{
    public static class Settings
    {
        private const string CurrentCountryKey = "current_country";
        private const string CurrentCountryNameKey = "current_country_name";
        private const string AndroidDeviceIdKey = "android_device_id";
        private const string ReferrerStringKey = "referrer_string";
        private const string CountryViewShowable = "country_view_showable";
        private const string NotificationAlertAlreadyShow = "notification_alert_already_show";
        private const string SearchViewShowable = "search_view_showable";
        private const string ApplicationVersionKey = "application_version";
        private const string GooglePlayServicesVersionKey = "googleplayservices_version";
        private const string DeviceTokenForPushKey = "device_token_for_push";
        private const string SetPasswordViewTimesShownKey = "set_password_view_times_shown";
        private const string CurrentTrafficSourceKey = "current_traffic_source";
        private const string BadgeValueKey = "badge_value";
        private const string IsLoggedKey = "logged_key";

        /// <summary>
        /// CrossSettings.Current is fetched on each access rather than cached.
        /// </summary>
        private static ISettings AppSettings => CrossSettings.Current;

        #region User Settings

        public static bool IsLoggedUser
        {
            get => AppSettings.GetValueOrDefault(IsLoggedKey, false);
            set => AppSettings.AddOrUpdateValue(IsLoggedKey, value);
        }

        public static string CurrentCountry
        {
            // Defaults to an empty string, so callers test with IsNullOrEmpty to detect that no
            // country has been chosen yet.
            get => AppSettings.GetValueOrDefault(CurrentCountryKey, "");
            set => AppSettings.AddOrUpdateValue(CurrentCountryKey, value);
        }

        public static string CurrentCountryName
        {
            get => AppSettings.GetValueOrDefault(CurrentCountryNameKey, "");
            set => AppSettings.AddOrUpdateValue(CurrentCountryNameKey, value);
        }

        public static bool IsCountryViewShowable
        {
            // Both this flag and IsNotificationAlertAlreadyShow default to true when never
            // written.
            get => AppSettings.GetValueOrDefault(CountryViewShowable, true);
            set => AppSettings.AddOrUpdateValue(CountryViewShowable, value);
        }

        public static bool IsNotificationAlertAlreadyShow
        {
            get => AppSettings.GetValueOrDefault(NotificationAlertAlreadyShow, true);
            set => AppSettings.AddOrUpdateValue(NotificationAlertAlreadyShow, value);
        }

        public static bool IsSearchViewShowable
        {
            // Defaults to false when never written.
            get => AppSettings.GetValueOrDefault(SearchViewShowable, false);
            set => AppSettings.AddOrUpdateValue(SearchViewShowable, value);
        }

        #endregion

        #region Device Settings

        public static string AndroidDeviceId
        {
            get => AppSettings.GetValueOrDefault(AndroidDeviceIdKey, "");
            set => AppSettings.AddOrUpdateValue(AndroidDeviceIdKey, value);
        }

        public static string ReferrerString
        {
            get => AppSettings.GetValueOrDefault(ReferrerStringKey, "");
            set => AppSettings.AddOrUpdateValue(ReferrerStringKey, value);
        }

        public static string GooglePlayServicesVersion
        {
            get => AppSettings.GetValueOrDefault(GooglePlayServicesVersionKey, "");
            set => AppSettings.AddOrUpdateValue(GooglePlayServicesVersionKey, value);
        }

        public static string DeviceTokenForPush
        {
            get => AppSettings.GetValueOrDefault(DeviceTokenForPushKey, "");
            set => AppSettings.AddOrUpdateValue(DeviceTokenForPushKey, value);
        }

        /// <summary>
        /// IsAndroid and IsIOS are exact complements: until AndroidDeviceId holds a non-empty
        /// value, IsIOS is true and IsAndroid is false.
        /// </summary>
        public static bool IsAndroid => !string.IsNullOrEmpty(AndroidDeviceId);


        public static bool IsIOS => string.IsNullOrEmpty(AndroidDeviceId);

        public static LanderexTrafficSource CurrentTrafficSource
        {
            get
            {
                // Stored as the enum member's name, with None as the default. Enum.Parse throws if
                // the stored text is not a member name.
                return (LanderexTrafficSource)System.Enum.Parse(typeof(LanderexTrafficSource), AppSettings.GetValueOrDefault(CurrentTrafficSourceKey, LanderexTrafficSource.None.ToString()));
            }
            // Writing ToString() keeps the value parseable by the getter.
            set => AppSettings.AddOrUpdateValue(CurrentTrafficSourceKey, value.ToString());
        }

        public static int BadgeValue
        {
            // Defaults to 0 when nothing is stored.
            get => AppSettings.GetValueOrDefault(BadgeValueKey, 0);
            set => AppSettings.AddOrUpdateValue(BadgeValueKey, value);
        }

        #endregion

    }
}
