/*
 * Gives managed code the Java error-code enum: each static property returns the managed wrapper
 * for one Java enum constant, Description asks a constant for its text, and Values returns every
 * constant. All members share class_ref, which resolves the Java class once and reuses the cached
 * handle after that. Each member also caches its own JNI field or method ID in a static field the
 * first time it runs. The internal constructor lets the runtime wrap a Java reference it already
 * holds, so callers obtain instances only through these members.
 */
using Android.Runtime;
using System;

namespace Com.Linkedin.Platform.Errors {

	// Metadata.xml XPath type reference: path="/api/package[@name='com.linkedin.platform.errors']/class[@name='LIAppErrorCode']"
	[global::Android.Runtime.RegisterAttribute ("com/linkedin/platform/errors/LIAppErrorCode", DoNotGenerateAcw=true)]
	public sealed class LIAppErrorCode : global::Java.Lang.Enum {


		/// <summary>
		/// Field ID of the Java INVALID_REQUEST constant; zero means it has not been looked up yet,
		/// and every later read reuses the stored ID. The other *_jfieldId fields below follow the
		/// same rule for their own constants.
		/// </summary>
		static IntPtr INVALID_REQUEST_jfieldId;
		[Register ("INVALID_REQUEST")]
		public static global::Com.Linkedin.Platform.Errors.LIAppErrorCode InvalidRequest {
			get {
				if (INVALID_REQUEST_jfieldId == IntPtr.Zero)
					INVALID_REQUEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_REQUEST", "Lcom/linkedin/platform/errors/LIAppErrorCode;");
				// The static field read yields a local reference; TransferLocalRef hands it to the
				// wrapper, which releases it, so the getter leaves no JNI local reference behind
				// even when read in a loop.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_REQUEST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Errors.LIAppErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr LINKEDIN_APP_NOT_FOUND_jfieldId;
		[Register ("LINKEDIN_APP_NOT_FOUND")]
		public static global::Com.Linkedin.Platform.Errors.LIAppErrorCode LinkedinAppNotFound {
			get {
				if (LINKEDIN_APP_NOT_FOUND_jfieldId == IntPtr.Zero)
					LINKEDIN_APP_NOT_FOUND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LINKEDIN_APP_NOT_FOUND", "Lcom/linkedin/platform/errors/LIAppErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LINKEDIN_APP_NOT_FOUND_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Errors.LIAppErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NETWORK_UNAVAILABLE_jfieldId;
		[Register ("NETWORK_UNAVAILABLE")]
		public static global::Com.Linkedin.Platform.Errors.LIAppErrorCode NetworkUnavailable {
			get {
				if (NETWORK_UNAVAILABLE_jfieldId == IntPtr.Zero)
					NETWORK_UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NETWORK_UNAVAILABLE", "Lcom/linkedin/platform/errors/LIAppErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NETWORK_UNAVAILABLE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Errors.LIAppErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NONE_jfieldId;
		[Register ("NONE")]
		public static global::Com.Linkedin.Platform.Errors.LIAppErrorCode None {
			get {
				if (NONE_jfieldId == IntPtr.Zero)
					NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/linkedin/platform/errors/LIAppErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Errors.LIAppErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NOT_AUTHENTICATED_jfieldId;
		[Register ("NOT_AUTHENTICATED")]
		public static global::Com.Linkedin.Platform.Errors.LIAppErrorCode NotAuthenticated {
			get {
				if (NOT_AUTHENTICATED_jfieldId == IntPtr.Zero)
					NOT_AUTHENTICATED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_AUTHENTICATED", "Lcom/linkedin/platform/errors/LIAppErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_AUTHENTICATED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Errors.LIAppErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr SERVER_ERROR_jfieldId;
		[Register ("SERVER_ERROR")]
		public static global::Com.Linkedin.Platform.Errors.LIAppErrorCode ServerError {
			get {
				if (SERVER_ERROR_jfieldId == IntPtr.Zero)
					SERVER_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SERVER_ERROR", "Lcom/linkedin/platform/errors/LIAppErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SERVER_ERROR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Errors.LIAppErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UNKNOWN_ERROR_jfieldId;
		[Register ("UNKNOWN_ERROR")]
		public static global::Com.Linkedin.Platform.Errors.LIAppErrorCode UnknownError {
			get {
				if (UNKNOWN_ERROR_jfieldId == IntPtr.Zero)
					UNKNOWN_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN_ERROR", "Lcom/linkedin/platform/errors/LIAppErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_ERROR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Errors.LIAppErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr USER_CANCELLED_jfieldId;
		[Register ("USER_CANCELLED")]
		public static global::Com.Linkedin.Platform.Errors.LIAppErrorCode UserCancelled {
			get {
				if (USER_CANCELLED_jfieldId == IntPtr.Zero)
					USER_CANCELLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_CANCELLED", "Lcom/linkedin/platform/errors/LIAppErrorCode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_CANCELLED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Errors.LIAppErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached global handle to the Java class; JNIEnv.FindClass fills it on the first class_ref
		/// read and returns it on later reads, so every member that reads class_ref shares one
		/// lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/linkedin/platform/errors/LIAppErrorCode", ref java_class_handle);
			}
		}

		/// <summary>
		/// The threshold pair tells the Java.Lang.Object base which Java class and managed type
		/// this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LIAppErrorCode); }
		}

		/// <summary>
		/// Adopts an existing Java reference; transfer says whether the wrapper takes over that
		/// reference or must leave it to its current owner. This is the constructor GetObject uses
		/// when the getters above build a wrapper.
		/// </summary>
		internal LIAppErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getDescription;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.errors']/class[@name='LIAppErrorCode']/method[@name='getDescription' and count(parameter)=0]"
		public string Description {
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				// Instance method ID, looked up against class_ref once. The call then runs on this
				// constant's Handle, and GetString turns the returned Java string into a managed
				// string and frees the local reference.
				if (id_getDescription == IntPtr.Zero)
					id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
				try {					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cache slots for the static findErrorCode(String) and valueOf(String) method IDs, named
		/// after their JNI parameter signatures.
		/// </summary>
		static IntPtr id_findErrorCode_Ljava_lang_String_;

		static IntPtr id_valueOf_Ljava_lang_String_;

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.errors']/class[@name='LIAppErrorCode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/linkedin/platform/errors/LIAppErrorCode;", "")]
		public static global::Com.Linkedin.Platform.Errors.LIAppErrorCode[] Values ()
		{
			// values() is static, so its ID comes from GetStaticMethodID and the call runs on
			// class_ref rather than on an instance Handle.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/linkedin/platform/errors/LIAppErrorCode;");
			try {
				// GetArray turns the returned Java array into a managed array of wrappers of the
				// given element type and takes over the array's local reference.
				return (global::Com.Linkedin.Platform.Errors.LIAppErrorCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Linkedin.Platform.Errors.LIAppErrorCode));
			} finally {
			}
		}
	}
}
