/*
 * Calls four methods of the Java LinkedIn session manager through JNI. Callers get the object from
 * the static GetInstance, and the instance methods then run against its Handle. Each method
 * resolves its Java method ID by name and JNI signature on first use and caches it in a static
 * field. It packs the arguments into a stack-allocated JValue array in signature order before
 * making the call. The instance methods also pick virtual or non-virtual dispatch, so that C#
 * subclasses can override them and still reach the Java code.
 */
using Android.Runtime;
using System;

namespace Com.Linkedin.Platform {

	public partial class LISessionManager {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform']/class[@name='LISessionManager']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/linkedin/platform/LISessionManager;", "")]
		public static unsafe global::Com.Linkedin.Platform.LISessionManager GetInstance (global::Android.Content.Context p0)
		{
			// IntPtr.Zero means the ID is not yet resolved, so the lookup happens once per
			// process. The lookup goes through class_ref and the exact signature string, so a
			// signature that no Java method has makes it fail.
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/linkedin/platform/LISessionManager;");
			try {
				// The stackalloc buffer lives only for this call and holds one JValue per Java
				// parameter, here the single Context.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// With TransferLocalRef the wrapper takes over the local reference the call
				// returns, so nothing else frees it. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.LISessionManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform']/class[@name='LISessionManager']/method[@name='init' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.linkedin.platform.utils.Scope'] and parameter[3][@type='com.linkedin.platform.listeners.AuthListener'] and parameter[4][@type='boolean']]"
		[Register ("init", "(Landroid/app/Activity;Lcom/linkedin/platform/utils/Scope;Lcom/linkedin/platform/listeners/AuthListener;Z)V", "GetInit_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_ZHandler")]
		public virtual unsafe void Init (global::Android.App.Activity p0, global::Com.Linkedin.Platform.Utils.Scope p1, global::Com.Linkedin.Platform.Listeners.IAuthListener p2, bool p3)
		{
			// This overload caches its own ID, because the two Init overloads share a name and
			// differ only in their JNI signature.
			if (id_init_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_Z == IntPtr.Zero)
				id_init_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_Z = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/app/Activity;Lcom/linkedin/platform/utils/Scope;Lcom/linkedin/platform/listeners/AuthListener;Z)V");
			try {
				// Four slots, filled in the order the signature declares: Activity, Scope,
				// AuthListener, then the bool, which JNI passes as boolean (Z).
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);

				// When the object is exactly the bound type, the cached ID is called virtually.
				// For a C# subclass, the non-virtual call on ThresholdClass runs the Java
				// implementation directly, so an override that calls base.Init does not get
				// dispatched back into itself. That branch looks up its ID on every call instead
				// of caching it.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_init_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "(Landroid/app/Activity;Lcom/linkedin/platform/utils/Scope;Lcom/linkedin/platform/listeners/AuthListener;Z)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform']/class[@name='LISessionManager']/method[@name='init' and count(parameter)=1 and parameter[1][@type='com.linkedin.platform.AccessToken']]"
		[Register ("init", "(Lcom/linkedin/platform/AccessToken;)V", "GetInit_Lcom_linkedin_platform_AccessToken_Handler")]
		public virtual unsafe void Init (global::Com.Linkedin.Platform.AccessToken p0)
		{
			// This ID belongs to the single-argument overload, which takes an AccessToken object.
			if (id_init_Lcom_linkedin_platform_AccessToken_ == IntPtr.Zero)
				id_init_Lcom_linkedin_platform_AccessToken_ = JNIEnv.GetMethodID (class_ref, "init", "(Lcom/linkedin/platform/AccessToken;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// This uses the same dispatch choice as the four-argument Init, for the same
				// recursion reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_init_Lcom_linkedin_platform_AccessToken_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "(Lcom/linkedin/platform/AccessToken;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform']/class[@name='LISessionManager']/method[@name='onActivityResult' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='android.content.Intent']]"
		[Register ("onActivityResult", "(Landroid/app/Activity;IILandroid/content/Intent;)V", "GetOnActivityResult_Landroid_app_Activity_IILandroid_content_Intent_Handler")]
		public virtual unsafe void OnActivityResult (global::Android.App.Activity p0, int p1, int p2, global::Android.Content.Intent p3)
		{
			// This ID is resolved lazily, like the others, and only on the first forwarded
			// activity result.
			if (id_onActivityResult_Landroid_app_Activity_IILandroid_content_Intent_ == IntPtr.Zero)
				id_onActivityResult_Landroid_app_Activity_IILandroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onActivityResult", "(Landroid/app/Activity;IILandroid/content/Intent;)V");
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);

				// Subclass overrides reach the Java method non-virtually, as in Init.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onActivityResult_Landroid_app_Activity_IILandroid_content_Intent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onActivityResult", "(Landroid/app/Activity;IILandroid/content/Intent;)V"), __args);
			} finally {
			}
		}
	}
}
