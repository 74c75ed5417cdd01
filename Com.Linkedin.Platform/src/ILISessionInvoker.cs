/*
 * Lets managed code use a Java object that implements the LISession interface through ILISession.
 * The constructor first checks the handle against the interface class, then keeps a global
 * reference to the object's own runtime class. Method IDs are looked up on that class and cached
 * per instance, and Dispose releases the reference. The n_* methods work in the other direction,
 * letting Java call the managed ILISession members.
 */
using Android.Runtime;
using System;

namespace Com.Linkedin.Platform {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.linkedin.platform']/interface[@name='LISession']"
	[global::Android.Runtime.Register ("com/linkedin/platform/LISession", DoNotGenerateAcw=true)]
	internal class ILISessionInvoker : global::Java.Lang.Object, global::Com.Linkedin.Platform.ILISession {
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/linkedin/platform/LISession");

		IntPtr class_ref;

		public static global::Com.Linkedin.Platform.ILISession GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.ILISession> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle that is not an instance of the
		/// interface throws InvalidCastException, naming its actual Java class, before the base
		/// wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.linkedin.platform.LISession"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a second Dispose skip the delete instead of freeing
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILISessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that ends with the current JNI frame.
			// Promoting it to a global reference keeps the class usable for this object's
			// lifetime, and the local reference is then deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILISessionInvoker); }
		}

		static Delegate cb_getAccessToken;
#pragma warning disable 0169
		static Delegate GetGetAccessTokenHandler ()
		{
			if (cb_getAccessToken == null)
				cb_getAccessToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccessToken);
			return cb_getAccessToken;
		}

		/// <summary>
		/// Java-to-managed callback: the incoming reference still belongs to the caller, hence
		/// DoNotTransfer, and the result goes back as a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetAccessToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Linkedin.Platform.ILISession __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.ILISession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AccessToken);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per instance rather than static, because it is looked up on this instance's class_ref,
		/// which can differ between implementing objects.
		/// </summary>
		IntPtr id_getAccessToken;
		public global::Com.Linkedin.Platform.AccessToken AccessToken {
			get {
				if (id_getAccessToken == IntPtr.Zero)
					id_getAccessToken = JNIEnv.GetMethodID (class_ref, "getAccessToken", "()Lcom/linkedin/platform/AccessToken;");
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.AccessToken> (JNIEnv.CallObjectMethod  (Handle, id_getAccessToken), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isValid;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValid);
			return cb_isValid;
		}

		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Linkedin.Platform.ILISession __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.ILISession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
#pragma warning restore 0169

		IntPtr id_isValid;
		public bool IsValid {
			get {
				if (id_isValid == IntPtr.Zero)
					id_isValid = JNIEnv.GetMethodID (class_ref, "isValid", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isValid);
			}
		}

	}
}
