/*
 * Managed wrapper for a Java enum with the two constants ENTER and EXIT. The Java class handle is
 * found on first use and cached, then shared by the static-field lookups, ValueOf and Values. Each
 * constant property fetches the Java field on every read and wraps the reference it gets back.
 */
using System;
using Android.Runtime;

namespace BrameFen.AndroidPatch {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.localytics.androidpatch']/enum[@name='LLRegionEvent']"
	[global::Android.Runtime.Register ("com/localytics/androidpatch/LLRegionEvent", DoNotGenerateAcw=true)]
	public sealed class LLRegionEvent : global::Java.Lang.Enum {
		/// <summary>
		/// The field ID is resolved on the first read of Enter and reused after that. Only the ID
		/// is cached; the object reference is not.
		/// </summary>
		static IntPtr ENTER_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidpatch']/enum[@name='LLRegionEvent']/field[@name='ENTER']"
		[global::Android.Runtime.Register ("ENTER")]
		public static global::BrameFen.AndroidPatch.LLRegionEvent Enter {
			get {
				if (ENTER_jfieldId == IntPtr.Zero)
					ENTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENTER", "Lcom/localytics/androidpatch/LLRegionEvent;");
				// Every read calls GetStaticObjectField, which yields a local reference.
				// TransferLocalRef lets the wrapper take ownership and release it.
				return global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.LLRegionEvent> (JNIEnv.GetStaticObjectField (class_ref, ENTER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr EXIT_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.localytics.androidpatch']/enum[@name='LLRegionEvent']/field[@name='EXIT']"
		[global::Android.Runtime.Register ("EXIT")]
		public static global::BrameFen.AndroidPatch.LLRegionEvent Exit {
			get {
				if (EXIT_jfieldId == IntPtr.Zero)
					EXIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXIT", "Lcom/localytics/androidpatch/LLRegionEvent;");
				// Reads the EXIT constant the same way Enter reads ENTER.
				return global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.LLRegionEvent> (JNIEnv.GetStaticObjectField (class_ref, EXIT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Filled in by FindClass on the first class_ref access and reused on later calls through
		/// the ref argument.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Every static member goes through this property, so whichever member is used
				// first triggers the class lookup.
				return JNIEnv.FindClass ("com/localytics/androidpatch/LLRegionEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LLRegionEvent); }
		}

		/// <summary>
		/// Instances come only from existing Java references, for example through GetObject in the
		/// members below.
		/// </summary>
		internal LLRegionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidpatch']/enum[@name='LLRegionEvent']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/localytics/androidpatch/LLRegionEvent;", "")]
		public static unsafe global::BrameFen.AndroidPatch.LLRegionEvent ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/localytics/androidpatch/LLRegionEvent;");
			// NewString creates a local Java string. The finally block deletes it whether the call
			// returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The returned local reference is handed to the wrapper. For example,
				// ValueOf("ENTER") yields the same Java constant that Enter reads.
				global::BrameFen.AndroidPatch.LLRegionEvent __ret = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.LLRegionEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidpatch']/enum[@name='LLRegionEvent']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/localytics/androidpatch/LLRegionEvent;", "")]
		public static unsafe global::BrameFen.AndroidPatch.LLRegionEvent[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/localytics/androidpatch/LLRegionEvent;");
			// GetArray copies the returned Java array into a managed LLRegionEvent[] of wrappers.
			// TransferLocalRef lets it release the array reference afterwards.
			return (global::BrameFen.AndroidPatch.LLRegionEvent[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::BrameFen.AndroidPatch.LLRegionEvent));
		}
	}
}
