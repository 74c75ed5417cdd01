// Stand-in for the Localytics SDK binding's Localytics class (com.localytics.android.Localytics):
// the static API the app calls, answered by the SDK's Java side.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Stubs.Android.Jvm;

namespace BrameFen.Android
{
    [Register("com/localytics/android/Localytics", DoNotGenerateAcw = true)]
    public class Localytics : Java.Lang.Object
    {
        const string C = "com/localytics/android/Localytics";

        protected Localytics(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        static object S(string key, params object[] args) => Vm.CallStatic(C, key, args);
        static string Text(object v) => JNIEnv.GetString(Vm.Handle(v), JniHandleOwnership.TransferLocalRef);

        public static bool LoggingEnabled
        {
            get => (bool)S("isLoggingEnabled()Z");
            set => S("setLoggingEnabled(Z)V", value);
        }
        public static string CustomerId
        {
            get => Text(S("getCustomerId()Ljava/lang/String;"));
            set => S("setCustomerId(Ljava/lang/String;)V", value);
        }
        public static string PushRegistrationId
        {
            get => Text(S("getPushRegistrationId()Ljava/lang/String;"));
            set => S("setPushRegistrationId(Ljava/lang/String;)V", value);
        }

        public static void AutoIntegrate(Application application, string localyticsKey) => S("autoIntegrate(Landroid/app/Application;Ljava/lang/String;)V", application, localyticsKey);
        public static void TagEvent(string eventName) => S("tagEvent(Ljava/lang/String;)V", eventName);
        public static void TagEvent(string eventName, IDictionary<string, string> attributes) => S("tagEvent(Ljava/lang/String;Ljava/util/Map;)V", eventName, attributes);
        public static void TagEvent(string eventName, IDictionary<string, string> attributes, long customerValueIncrease)
            => S("tagEvent(Ljava/lang/String;Ljava/util/Map;J)V", eventName, attributes, customerValueIncrease);
        public static void TagScreen(string screen) => S("tagScreen(Ljava/lang/String;)V", screen);
        public static void SetIdentifier(string key, string value) => S("setIdentifier(Ljava/lang/String;Ljava/lang/String;)V", key, value);
        public static void SetOptions(IDictionary<string, Java.Lang.Object> options) => S("setOptions(Ljava/util/Map;)V", options);
        public static void SetProfileAttribute(string attributeName, string attributeValue) => S("setProfileAttribute(Ljava/lang/String;Ljava/lang/String;)V", attributeName, attributeValue);
        public static void AddProfileAttributesToSet(string attributeName, string[] attributeValues, ProfileScope scope)
            => S("addProfileAttributesToSet(Ljava/lang/String;[Ljava/lang/String;Lcom/localytics/android/Localytics$ProfileScope;)V", attributeName, attributeValues, scope);
        public static void SetCustomerEmail(string email) => S("setCustomerEmail(Ljava/lang/String;)V", email);
        public static void SetCustomerFirstName(string firstName) => S("setCustomerFirstName(Ljava/lang/String;)V", firstName);
        public static void SetCustomerLastName(string lastName) => S("setCustomerLastName(Ljava/lang/String;)V", lastName);
        public static void SetLocationMonitoringEnabled(bool enabled) => S("setLocationMonitoringEnabled(Z)V", enabled);
        public static void OnNewIntent(Activity activity, Intent intent) => S("onNewIntent(Landroid/app/Activity;Landroid/content/Intent;)V", activity, intent);

        [Register("com/localytics/android/Localytics$ProfileScope", DoNotGenerateAcw = true)]
        public sealed class ProfileScope : Java.Lang.Enum
        {
            ProfileScope(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public static ProfileScope Organization
            {
                get
                {
                    var c = JNIEnv.FindClass("com/localytics/android/Localytics$ProfileScope");
                    var f = JNIEnv.GetStaticFieldID(c, "ORGANIZATION", "Lcom/localytics/android/Localytics$ProfileScope;");
                    return GetObject<ProfileScope>(JNIEnv.GetStaticObjectField(c, f), JniHandleOwnership.TransferLocalRef);
                }
            }
        }
    }
}
