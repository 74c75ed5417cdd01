/*
 * Declares the C# shape of the Java ApiListener callback interface, with an error callback and a
 * success callback, plus an internal invoker that lets C# call a Java object implementing it. Two
 * directions meet in the invoker. A managed implementation is reached from Java through the static
 * handler and n_ methods named in the Register attributes, which turn JNI handles into managed
 * objects. A Java implementation is reached from C# through the instance methods, which call into
 * Java by JNI. Each invoker checks its handle against the interface when it is built, keeps a
 * global reference to the object's concrete Java class until disposal, and resolves method IDs
 * against that class.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Linkedin.Platform.Listeners {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='ApiListener']"
	[global::Android.Runtime.Register ("com/linkedin/platform/listeners/ApiListener", "", "Com.Linkedin.Platform.Listeners.IApiListenerInvoker")]
	public interface IApiListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='ApiListener']/method[@name='onApiError' and count(parameter)=1 and parameter[1][@type='com.linkedin.platform.errors.LIApiError']]"
		[global::Android.Runtime.Register ("onApiError", "(Lcom/linkedin/platform/errors/LIApiError;)V", "GetOnApiError_Lcom_linkedin_platform_errors_LIApiError_Handler:Com.Linkedin.Platform.Listeners.IApiListenerInvoker, LinkedinXamarinSdk")]
		void OnApiError (Com.Linkedin.Platform.Errors.LIApiError p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='ApiListener']/method[@name='onApiSuccess' and count(parameter)=1 and parameter[1][@type='com.linkedin.platform.listeners.ApiResponse']]"
		[global::Android.Runtime.Register ("onApiSuccess", "(Lcom/linkedin/platform/listeners/ApiResponse;)V", "GetOnApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_Handler:Com.Linkedin.Platform.Listeners.IApiListenerInvoker, LinkedinXamarinSdk")]
		void OnApiSuccess (Com.Linkedin.Platform.Listeners.ApiResponse p0);

	}

	/// <summary>
	/// Used when a Java object implements ApiListener but has no managed peer; the third argument
	/// of the interface's Register attribute names this type for that case.
	/// </summary>
	[global::Android.Runtime.Register ("com/linkedin/platform/listeners/ApiListener", DoNotGenerateAcw=true)]
	internal class IApiListenerInvoker : global::Java.Lang.Object, IApiListener {

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped Java object, not to the
		/// interface; it is per instance because different implementing classes need different
		/// method IDs.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a handle to an IApiListener through Java.Lang.Object.GetObject, with transfer
		/// deciding who owns the reference.
		/// </summary>
		public static IApiListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IApiListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement ApiListener throws InvalidCastException before the wrapper takes the
		/// reference. The message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.linkedin.platform.listeners.ApiListener"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before base disposal. Setting the field to
		/// IntPtr.Zero means a second Dispose call skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	 	/// <summary>
	 	/// The handle has already passed Validate and been taken over by the base class, so Handle
	 	/// is usable in the body.
	 	/// </summary>
	 	public IApiListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference; it is promoted to a global one so it stays
			// valid across JNI frames, and the local one is deleted straight after.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static interface class used only by Validate, resolved once when the type is
		/// initialized.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/linkedin/platform/listeners/ApiListener");

		/// <summary>
		/// Unlike ApiResponse, the threshold here is the instance's concrete class, which is why
		/// the method IDs below are instance fields rather than static ones.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IApiListenerInvoker); }
		}

		static Delegate cb_onApiError_Lcom_linkedin_platform_errors_LIApiError_;
#pragma warning disable 0169
		static Delegate GetOnApiError_Lcom_linkedin_platform_errors_LIApiError_Handler ()
		{
			if (cb_onApiError_Lcom_linkedin_platform_errors_LIApiError_ == null) {
				cb_onApiError_Lcom_linkedin_platform_errors_LIApiError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnApiError_Lcom_linkedin_platform_errors_LIApiError_);
			}

			return cb_onApiError_Lcom_linkedin_platform_errors_LIApiError_;
		}

		static void n_OnApiError_Lcom_linkedin_platform_errors_LIApiError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java calls this when a managed object implementing IApiListener receives onApiError.
			// Both handles belong to the Java caller, so each is wrapped with DoNotTransfer.
			global::Com.Linkedin.Platform.Listeners.IApiListener __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Listeners.IApiListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Linkedin.Platform.Errors.LIApiError p0 = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Errors.LIApiError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnApiError (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance field because it is looked up against this instance's class_ref, which can
		/// differ between invokers.
		/// </summary>
		IntPtr id_onApiError_Lcom_linkedin_platform_errors_LIApiError_;
		public unsafe void OnApiError (global::Com.Linkedin.Platform.Errors.LIApiError p0)
		{
			if (id_onApiError_Lcom_linkedin_platform_errors_LIApiError_ == IntPtr.Zero)
				id_onApiError_Lcom_linkedin_platform_errors_LIApiError_ = JNIEnv.GetMethodID (class_ref, "onApiError", "(Lcom/linkedin/platform/errors/LIApiError;)V");
			// One JValue slot holds the handle of p0, the only argument of onApiError.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// For a plain invoker the type always equals ThresholdType, so the virtual call
			// through the cached ID is taken; the nonvirtual branch only runs for a type derived
			// from IApiListenerInvoker.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onApiError_Lcom_linkedin_platform_errors_LIApiError_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onApiError", "(Lcom/linkedin/platform/errors/LIApiError;)V"), __args);
		}

		static Delegate cb_onApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_;
#pragma warning disable 0169
		static Delegate GetOnApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_Handler ()
		{
			if (cb_onApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_ == null) {
				cb_onApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_);
			}

			return cb_onApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_;
		}

		static void n_OnApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Linkedin.Platform.Listeners.IApiListener __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Listeners.IApiListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ApiResponse argument is wrapped without taking over the caller's reference
			// before the managed OnApiSuccess runs.
			global::Com.Linkedin.Platform.Listeners.ApiResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Listeners.ApiResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnApiSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_;
		public unsafe void OnApiSuccess (global::Com.Linkedin.Platform.Listeners.ApiResponse p0)
		{
			if (id_onApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_ == IntPtr.Zero)
				id_onApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_ = JNIEnv.GetMethodID (class_ref, "onApiSuccess", "(Lcom/linkedin/platform/listeners/ApiResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onApiSuccess", "(Lcom/linkedin/platform/listeners/ApiResponse;)V"), __args);
		}

	}

}
