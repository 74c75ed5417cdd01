/*
 * Wraps the Java auth error class as a managed peer: class_ref resolves and caches the Java class,
 * the threshold overrides report that class and this type, and the protected constructor adopts an
 * existing Java reference.
 */
using Android.Runtime;
using System;

namespace Com.Linkedin.Platform.Errors {

	// Metadata.xml XPath type reference: path="/api/package[@name='com.linkedin.platform.errors']/class[@name='LIAuthError']"
	[global::Android.Runtime.RegisterAttribute ("com/linkedin/platform/errors/LIAuthError", DoNotGenerateAcw=true)]
	public class LIAuthError : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/linkedin/platform/errors/LIAuthError", ref java_class_handle);
			}
		}


		/// <summary>
		/// Cache slots for the JNI IDs of the (String, String) and (LIAppErrorCode, String) Java
		/// constructors, named after their parameter signatures.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;

		static IntPtr id_ctor_Lcom_linkedin_platform_errors_LIAppErrorCode_Ljava_lang_String_;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LIAuthError); }
		}

		protected LIAuthError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
