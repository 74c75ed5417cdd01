/*
 * Registers two Java package prefixes with TypeManager and pairs each one with a function that
 * turns a Java class name from that package into a managed Type. Each function builds its name
 * table on the first call. It then resolves names through the shared Lookup helper, which finds
 * the matching entry and loads the managed type by name. Java classes with no entry resolve to
 * null.
 */
using System;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// Provides the Android runtime with information about generated types.
    /// </summary>
    /// <remark>
    /// This class is required by the Xamarin.Android runtime, as it provides
    /// a mechanism for the runtime to determine which types can be instantiated
    /// across the JNI, as well as provide a APK-specific type name that is then
    /// used to preload types and populate the runtime type map so that
    /// Java.Lang.Object can support construction of derived types as applicable.
    /// </remark>
    class __TypeRegistrations
    {

        /// <summary>
        /// The two arrays are parallel: the prefix at each index is served by the converter at the
        /// same index. Adding a package means adding a prefix and a converter at the same position
        /// in both.
        /// </summary>
        public static void RegisterPackages()
        {
            TypeManager.RegisterPackages(
                new[]{
                    "com/localytics/android", 
                    "com/localytics/androidpatch"
                },
                new []{
                    new Converter<string, Type>(lookup_com_localytics_android_package), 
                    new Converter<string, Type>(lookup_com_localytics_androidpatch_package)
                }
            );
        }

        /// <summary>
        /// Turns a table and a Java class name into a Type, returning null when no entry matches or
        /// when no type of that name loads.
        /// </summary>
        static Type Lookup (string[] mappings, string javaType) {
            // Each entry has the form "javaName:ManagedName", for example
            // "com/localytics/android/Region:BrameFen.Android.Region".
            var type = TypeManager.LookupTypeMapping (mappings, javaType);
            // A missing mapping is returned at once, skipping Type.GetType.
            if (type == null) return null;
            // Type.GetType with a name that is not assembly-qualified searches only the calling
            // assembly and the core library, so mapped types must be defined in this assembly.
            return Type.GetType (type);
        }
    
        /// <summary>
        /// Null until the first lookup, when the array is built and then reused. There is no lock,
        /// so two first calls may each build it, with identical results.
        /// </summary>
        static string[] package_com_localytics_android_mappings;
        /// <summary>
        /// Example: a lookup for the Campaign$Type class matches the Campaign$Type entry, whose
        /// managed part is BrameFen.Android.Campaign/Type, and passes that name on to Type.GetType.
        /// </summary>
        static Type lookup_com_localytics_android_package (string klass)
        {
            if (package_com_localytics_android_mappings == null) {
                // Entries run in ascending order of Java name. A nested Java class, written with
                // $, comes directly after its outer class, and its managed name marks the nesting
                // with /.
                package_com_localytics_android_mappings = new [] {
                    "com/localytics/android/BaseHandler:BrameFen.Android.BaseHandler", 
                    "com/localytics/android/BaseProvider:BrameFen.Android.BaseProvider", 
                    "com/localytics/android/BaseProvider$LocalyticsDatabaseHelper:BrameFen.Android.BaseProvider/LocalyticsDatabaseHelper", 
                    "com/localytics/android/BaseUploadThread:BrameFen.Android.BaseUploadThread", 
                    "com/localytics/android/BaseUploadThread$TLSSocketFactory:BrameFen.Android.BaseUploadThread/TLSSocketFactory", 
                    "com/localytics/android/BaseUploadThread$UploadType:BrameFen.Android.BaseUploadThread/UploadType", 
                    "com/localytics/android/BootReceiver:BrameFen.Android.BootReceiver", 
                    "com/localytics/android/BuildConfig:BrameFen.Android.BuildConfig", 
                    "com/localytics/android/Campaign:BrameFen.Android.Campaign", 
                    "com/localytics/android/Campaign$Type:BrameFen.Android.Campaign/Type", 
                    "com/localytics/android/CircularRegion:BrameFen.Android.CircularRegion", 
                    "com/localytics/android/CircularRegion$Builder:BrameFen.Android.CircularRegion/Builder", 
                    "com/localytics/android/Customer:BrameFen.Android.Customer", 
                    "com/localytics/android/Customer$Builder:BrameFen.Android.Customer/Builder", 
                    "com/localytics/android/GcmListenerService:BrameFen.Android.GcmListenerService", 
                    "com/localytics/android/InAppDialogFragment:BrameFen.Android.InAppDialogFragment", 
                    "com/localytics/android/InAppDialogFragment$InAppDialog:BrameFen.Android.InAppDialogFragment/InAppDialog", 
                    "com/localytics/android/InAppDialogFragment$InAppDialog$CloseButton:BrameFen.Android.InAppDialogFragment/InAppDialog/CloseButton", 
                    "com/localytics/android/InAppDialogFragment$InAppDialog$InAppWebViewClient:BrameFen.Android.InAppDialogFragment/InAppDialog/InAppWebViewClient", 
                    "com/localytics/android/InboxCampaign:BrameFen.Android.InboxCampaign", 
                    "com/localytics/android/InboxCampaign$Builder:BrameFen.Android.InboxCampaign/Builder", 
                    "com/localytics/android/InboxDetailFragment:BrameFen.Android.InboxDetailFragment", 
                    "com/localytics/android/InboxDetailSupportFragment:BrameFen.Android.InboxDetailSupportFragment", 
                    "com/localytics/android/InboxListAdapter:BrameFen.Android.InboxListAdapter", 
                    "com/localytics/android/InboxListItem:BrameFen.Android.InboxListItem", 
                    "com/localytics/android/InstanceIDListenerService:BrameFen.Android.InstanceIDListenerService", 
                    "com/localytics/android/Localytics:BrameFen.Android.Localytics", 
                    "com/localytics/android/Localytics$InAppMessageDismissButtonLocation:BrameFen.Android.Localytics/InAppMessageDismissButtonLocation", 
                    "com/localytics/android/Localytics$Log:BrameFen.Android.Localytics/Log", 
                    "com/localytics/android/Localytics$ProfileScope:BrameFen.Android.Localytics/ProfileScope", 
                    "com/localytics/android/LocalyticsActivityLifecycleCallbacks:BrameFen.Android.LocalyticsActivityLifecycleCallbacks", 
                    "com/localytics/android/MarketingWebView:BrameFen.Android.MarketingWebView", 
                    "com/localytics/android/MarketingWebView$MarketingWebViewClient:BrameFen.Android.MarketingWebView/MarketingWebViewClient", 
                    "com/localytics/android/PlacesCampaign:BrameFen.Android.PlacesCampaign", 
                    "com/localytics/android/PlacesCampaign$Builder:BrameFen.Android.PlacesCampaign/Builder", 
                    "com/localytics/android/PushCampaign:BrameFen.Android.PushCampaign", 
                    "com/localytics/android/PushTrackingActivity:BrameFen.Android.PushTrackingActivity", 
                    "com/localytics/android/ReferralReceiver:BrameFen.Android.ReferralReceiver", 
                    "com/localytics/android/Region:BrameFen.Android.Region", 
                    "com/localytics/android/Region$Event:BrameFen.Android.Region/Event", 
                    "com/localytics/android/TestModeButton:BrameFen.Android.TestModeButton", 
                    "com/localytics/android/TestModeButton$TestModeDialog:BrameFen.Android.TestModeButton/TestModeDialog", 
                    "com/localytics/android/TestModeButton$TestModeDialog$Button:BrameFen.Android.TestModeButton/TestModeDialog/Button", 
                    "com/localytics/android/TestModeListView:BrameFen.Android.TestModeListView", 
                    "com/localytics/android/TestModeListView$TestModeDialog:BrameFen.Android.TestModeListView/TestModeDialog", 
                    "com/localytics/android/UnreadIndicatorView:BrameFen.Android.UnreadIndicatorView", 
                    "com/localytics/android/WebViewCampaign:BrameFen.Android.WebViewCampaign", 
                };
            }
            // Matching and loading are left to Lookup, so both packages resolve names the same
            // way.
            return Lookup (package_com_localytics_android_mappings, klass);
        }

        /// <summary>
        /// Table for the second package, where only three Java classes get managed types.
        /// </summary>
        static string[] package_com_localytics_androidpatch_mappings;
        static Type lookup_com_localytics_androidpatch_package (string klass)
        {
            // Built lazily, like the first table.
            if (package_com_localytics_androidpatch_mappings == null) {
                package_com_localytics_androidpatch_mappings = new [] {
                    "com/localytics/androidpatch/BuildConfig:BrameFen.AndroidPatch.BuildConfig", 
                    "com/localytics/androidpatch/LLRegionEvent:BrameFen.AndroidPatch.LLRegionEvent", 
                    "com/localytics/androidpatch/LocalyticsProxyListener:BrameFen.AndroidPatch.LocalyticsProxyListener", 
                };
            }
            // A name with no entry in this table yields null.
            return Lookup (package_com_localytics_androidpatch_mappings, klass);
        }
    }
}
