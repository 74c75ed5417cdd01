/*
 * Exposes the Java ApiResponse class to C# as a wrapper that reads a response's location header,
 * status code and body from the underlying Java object. Each getter resolves its Java method ID
 * once and caches it in a static field, then calls Java through JNI. The call is virtual when the
 * object is exactly this type and nonvirtual against the Java class when it is a managed subclass.
 * For each getter there is a static handler that builds a cached delegate around a static n_
 * method, so that Java calls reach a managed override and the override's result is converted back
 * into a JNI handle. Instances come either from Java handles passed to the protected constructor
 * or from the static BuildApiResponse factory.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Linkedin.Platform.Listeners {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.linkedin.platform.listeners']/class[@name='ApiResponse']"
	[global::Android.Runtime.Register ("com/linkedin/platform/listeners/ApiResponse", DoNotGenerateAcw=true)]
	public class ApiResponse : global::Java.Lang.Object {

		/// <summary>
		/// Cached handle of the Java class, filled in by JNIEnv.FindClass on the first read of
		/// class_ref and reused after that, so the class lookup runs only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_ILjava_lang_String_Ljava_lang_String_;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Conflict with Java native method names")]
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass store the resolved class there
				// and return the stored handle on later calls.
				return JNIEnv.FindClass ("com/linkedin/platform/listeners/ApiResponse", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType work as a pair: the getters compare the object's
		/// runtime type with ThresholdType, and when a managed subclass is involved they call the
		/// Java method nonvirtually on ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApiResponse); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether the wrapper
		/// takes over the JNI reference or only borrows it. No public constructor is declared here.
		/// </summary>
		protected ApiResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getLocationHeader;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on LocationHeader, so this is how the runtime gets the
		/// native callback when a managed subclass overrides the property; the delegate is created
		/// once and kept in the static field.
		/// </summary>
		static Delegate GetGetLocationHeaderHandler ()
		{
			if (cb_getLocationHeader == null) {
				cb_getLocationHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocationHeader);
			}

			return cb_getLocationHeader;
		}

		static IntPtr n_GetLocationHeader (IntPtr jnienv, IntPtr native__this)
		{
			// Java owns native__this, so DoNotTransfer looks up the managed peer without taking
			// over that reference.
			ApiResponse __this = global::Java.Lang.Object.GetObject<ApiResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed, possibly overridden, property and turns the C# string into a new
			// Java string handle to return to Java.
			return JNIEnv.NewString (__this.LocationHeader);
		}
#pragma warning restore 0169

		static IntPtr id_getLocationHeader;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/class[@name='ApiResponse']/method[@name='getLocationHeader' and count(parameter)=0]"
		public virtual unsafe string LocationHeader {
			[Register ("getLocationHeader", "()Ljava/lang/String;", "GetGetLocationHeaderHandler")]
			get {
				// The method ID is resolved against class_ref on the first call and reused after
				// that; an ID of IntPtr.Zero means it has not been looked up yet.
				if (id_getLocationHeader == IntPtr.Zero)
					id_getLocationHeader = JNIEnv.GetMethodID (class_ref, "getLocationHeader", "()Ljava/lang/String;");
				try {

					// When the object is exactly ApiResponse, a virtual call is used. When it is a
					// managed subclass, calling getLocationHeader virtually would come back into
					// the managed override through n_GetLocationHeader, so the Java implementation
					// is called nonvirtually instead. TransferLocalRef lets GetString release the
					// returned local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLocationHeader), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocationHeader", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getResponseDataAsJson;
#pragma warning disable 0169
		static Delegate GetGetResponseDataAsJsonHandler ()
		{
			if (cb_getResponseDataAsJson == null) {
				cb_getResponseDataAsJson = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponseDataAsJson);
			}

			return cb_getResponseDataAsJson;
		}

		static IntPtr n_GetResponseDataAsJson (IntPtr jnienv, IntPtr native__this)
		{
			ApiResponse __this = global::Java.Lang.Object.GetObject<ApiResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A JSONObject is already a Java object, so its handle is handed back as a local
			// reference instead of being converted the way strings are.
			return JNIEnv.ToLocalJniHandle (__this.ResponseDataAsJson);
		}
#pragma warning restore 0169

		static IntPtr id_getResponseDataAsJson;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/class[@name='ApiResponse']/method[@name='getResponseDataAsJson' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONObject ResponseDataAsJson {
			[Register ("getResponseDataAsJson", "()Lorg/json/JSONObject;", "GetGetResponseDataAsJsonHandler")]
			get {
				if (id_getResponseDataAsJson == IntPtr.Zero)
					id_getResponseDataAsJson = JNIEnv.GetMethodID (class_ref, "getResponseDataAsJson", "()Lorg/json/JSONObject;");
				try {

					// GetObject wraps the returned JSONObject reference and, through
					// TransferLocalRef, takes over that local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getResponseDataAsJson), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResponseDataAsJson", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getResponseDataAsString;
#pragma warning disable 0169
		static Delegate GetGetResponseDataAsStringHandler ()
		{
			if (cb_getResponseDataAsString == null) {
				cb_getResponseDataAsString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponseDataAsString);
			}

			return cb_getResponseDataAsString;
		}

		static IntPtr n_GetResponseDataAsString (IntPtr jnienv, IntPtr native__this)
		{
			ApiResponse __this = global::Java.Lang.Object.GetObject<ApiResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ResponseDataAsString);
		}
#pragma warning restore 0169

		static IntPtr id_getResponseDataAsString;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/class[@name='ApiResponse']/method[@name='getResponseDataAsString' and count(parameter)=0]"
		public virtual unsafe string ResponseDataAsString {
			[Register ("getResponseDataAsString", "()Ljava/lang/String;", "GetGetResponseDataAsStringHandler")]
			get {
				if (id_getResponseDataAsString == IntPtr.Zero)
					id_getResponseDataAsString = JNIEnv.GetMethodID (class_ref, "getResponseDataAsString", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getResponseDataAsString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResponseDataAsString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getStatusCode;
#pragma warning disable 0169
		static Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode == null) {
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatusCode);
			}

			return cb_getStatusCode;
		}

		static int n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			ApiResponse __this = global::Java.Lang.Object.GetObject<ApiResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int crosses JNI as a primitive, so the managed value is returned with no handle
			// conversion.
			return __this.StatusCode;
		}
#pragma warning restore 0169

		static IntPtr id_getStatusCode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/class[@name='ApiResponse']/method[@name='getStatusCode' and count(parameter)=0]"
		public virtual unsafe int StatusCode {
			[Register ("getStatusCode", "()I", "GetGetStatusCodeHandler")]
			get {
				if (id_getStatusCode == IntPtr.Zero)
					id_getStatusCode = JNIEnv.GetMethodID (class_ref, "getStatusCode", "()I");
				try {

					// CallIntMethod returns the Java int directly, so unlike the string getters no
					// reference has to be released.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStatusCode);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatusCode", "()I"));
				} finally {
				}
			}
		}

		static IntPtr id_buildApiResponse_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/class[@name='ApiResponse']/method[@name='buildApiResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("buildApiResponse", "(Lorg/json/JSONObject;)Lcom/linkedin/platform/listeners/ApiResponse;", "")]
		public static unsafe global::Com.Linkedin.Platform.Listeners.ApiResponse BuildApiResponse (global::Org.Json.JSONObject p0)
		{
			// Static methods need a static method ID, looked up with GetStaticMethodID against
			// class_ref and cached like the instance IDs.
			if (id_buildApiResponse_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_buildApiResponse_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "buildApiResponse", "(Lorg/json/JSONObject;)Lcom/linkedin/platform/listeners/ApiResponse;");
			// Creates a fresh local reference to the argument's Java object, which the finally
			// block deletes.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				// JNI takes call arguments as a JValue array; one slot matches the single
				// JSONObject parameter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The returned local reference to the new ApiResponse is handed to GetObject with
				// TransferLocalRef, so the wrapper takes it over.
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Listeners.ApiResponse> (JNIEnv.CallStaticObjectMethod (class_ref, id_buildApiResponse_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the call whether it returned or threw, so the argument's local
				// reference does not pile up in the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
