/*
 * Binds the Java AuthListener callback interface, which reports an authentication error or a
 * success with no data, and adds an internal invoker that forwards C# calls to a Java
 * implementation. Java reaches managed implementations through the static handlers and n_ methods
 * named in the Register attributes. C# reaches Java implementations through the invoker, which
 * checks the handle against the interface, keeps a global reference to the object's concrete class
 * until disposal and caches method IDs per instance.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Linkedin.Platform.Listeners {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='AuthListener']"
	[global::Android.Runtime.Register ("com/linkedin/platform/listeners/AuthListener", "", "Com.Linkedin.Platform.Listeners.IAuthListenerInvoker")]
	public interface IAuthListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='AuthListener']/method[@name='onAuthError' and count(parameter)=1 and parameter[1][@type='com.linkedin.platform.errors.LIAuthError']]"
		[global::Android.Runtime.Register ("onAuthError", "(Lcom/linkedin/platform/errors/LIAuthError;)V", "GetOnAuthError_Lcom_linkedin_platform_errors_LIAuthError_Handler:Com.Linkedin.Platform.Listeners.IAuthListenerInvoker, LinkedinXamarinSdk")]
		void OnAuthError (Com.Linkedin.Platform.Errors.LIAuthError p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='AuthListener']/method[@name='onAuthSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onAuthSuccess", "()V", "GetOnAuthSuccessHandler:Com.Linkedin.Platform.Listeners.IAuthListenerInvoker, LinkedinXamarinSdk")]
		void OnAuthSuccess ();

	}

	/// <summary>
	/// Wraps a Java AuthListener that has no managed peer; the interface's Register attribute
	/// points the runtime here.
	/// </summary>
	[global::Android.Runtime.Register ("com/linkedin/platform/listeners/AuthListener", DoNotGenerateAcw=true)]
	internal class IAuthListenerInvoker : global::Java.Lang.Object, IAuthListener {

		IntPtr class_ref;

		public static IAuthListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAuthListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with InvalidCastException, naming the actual Java class, before the base
			// constructor takes the handle if the object does not implement AuthListener.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.linkedin.platform.listeners.AuthListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the per-instance global class reference once and zeroes it so a repeated Dispose
		/// does nothing.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	 	public IAuthListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is turned into a global one that outlives this call and is
			// then freed; the global one is released in Dispose.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The interface class, looked up once at type initialization and used only for the
		/// instance check in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/linkedin/platform/listeners/AuthListener");

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAuthListenerInvoker); }
		}

		static Delegate cb_onAuthError_Lcom_linkedin_platform_errors_LIAuthError_;
#pragma warning disable 0169
		static Delegate GetOnAuthError_Lcom_linkedin_platform_errors_LIAuthError_Handler ()
		{
			if (cb_onAuthError_Lcom_linkedin_platform_errors_LIAuthError_ == null) {
				cb_onAuthError_Lcom_linkedin_platform_errors_LIAuthError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAuthError_Lcom_linkedin_platform_errors_LIAuthError_);
			}

			return cb_onAuthError_Lcom_linkedin_platform_errors_LIAuthError_;
		}

		/// <summary>
		/// Entry point from Java into a managed IAuthListener; the error object and the listener
		/// are both borrowed handles, so neither wrapper takes ownership.
		/// </summary>
		static void n_OnAuthError_Lcom_linkedin_platform_errors_LIAuthError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Linkedin.Platform.Listeners.IAuthListener __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Listeners.IAuthListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Linkedin.Platform.Errors.LIAuthError p0 = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Errors.LIAuthError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAuthError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAuthError_Lcom_linkedin_platform_errors_LIAuthError_;
		public unsafe void OnAuthError (global::Com.Linkedin.Platform.Errors.LIAuthError p0)
		{
			if (id_onAuthError_Lcom_linkedin_platform_errors_LIAuthError_ == IntPtr.Zero)
				id_onAuthError_Lcom_linkedin_platform_errors_LIAuthError_ = JNIEnv.GetMethodID (class_ref, "onAuthError", "(Lcom/linkedin/platform/errors/LIAuthError;)V");
			JValue* __args = stackalloc JValue [1];
			// The error's handle is the single JNI argument of onAuthError.
			__args [0] = new JValue (p0);

			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onAuthError_Lcom_linkedin_platform_errors_LIAuthError_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAuthError", "(Lcom/linkedin/platform/errors/LIAuthError;)V"), __args);
		}

		static Delegate cb_onAuthSuccess;
#pragma warning disable 0169
		static Delegate GetOnAuthSuccessHandler ()
		{
			if (cb_onAuthSuccess == null) {
				cb_onAuthSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAuthSuccess);
			}

			return cb_onAuthSuccess;
		}

		/// <summary>
		/// onAuthSuccess takes no arguments, so only the listener itself has to be mapped to its
		/// managed peer.
		/// </summary>
		static void n_OnAuthSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Linkedin.Platform.Listeners.IAuthListener __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Listeners.IAuthListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAuthSuccess ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance because it belongs to this invoker's concrete class.
		/// </summary>
		IntPtr id_onAuthSuccess;
		public unsafe void OnAuthSuccess ()
		{
			if (id_onAuthSuccess == IntPtr.Zero)
				id_onAuthSuccess = JNIEnv.GetMethodID (class_ref, "onAuthSuccess", "()V");

			// Always dispatched virtually through the cached ID with no argument array, unlike
			// OnAuthError, which picks a nonvirtual call for derived invoker types.
			JNIEnv.CallVoidMethod (Handle, id_onAuthSuccess);
		}

	}

}
