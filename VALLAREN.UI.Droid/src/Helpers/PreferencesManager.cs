/*
 * Reads and writes boolean and string values, under keys the caller chooses, in the app's default
 * shared preferences. Every call fetches the preferences again from the given Context.
 */
using Android.Content;
using Android.Preferences;

namespace VALLAREN.UI.Droid.Helpers
{
    /// <summary>
    /// Values kept in the app's default shared preferences.
    /// </summary>
    public static class PreferencesManager
    {
        public static void setPreferenceByKey(Context context, string key, bool value)
        {
            // Apply updates memory at once and writes to disk in the background, so a read right
            // after sees the new value even before it is saved.
            PreferenceManager.GetDefaultSharedPreferences(context).Edit().PutBoolean(key, value).Apply();
        }

        public static void setPreferenceByKey(Context context, string key, string value)
        {
            PreferenceManager.GetDefaultSharedPreferences(context).Edit().PutString(key, value).Apply();
        }

        public static string getStringPreferenceByKey(Context context, string key, string defaultValue)
        {
            // This returns defaultValue when the key is absent. A key that the bool overload
            // stored makes GetString throw instead.
            return PreferenceManager.GetDefaultSharedPreferences(context).GetString(key, defaultValue);
        }
    }
}
