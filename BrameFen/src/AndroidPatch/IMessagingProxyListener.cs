/*
 * Connects a Java listener interface with managed code in both directions. IMessagingProxyListener
 * is the managed face of the Java interface named in its Register attributes.
 * IMessagingProxyListenerInvoker wraps a Java object that implements that interface. Managed calls
 * on the invoker look up Java method IDs on first use and send them through JNIEnv.Call*Method.
 * Calls from Java come in through the static n_ methods, which the Get*Handler methods expose as
 * delegates; each n_ method finds the managed peer and forwards the call to it. The invoker keeps
 * a global reference to the wrapped object's class from construction until Dispose, and every
 * method-ID lookup depends on it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Object = Java.Lang.Object;
using BrameFen.Android;

namespace BrameFen.AndroidPatch {
	/// <summary>
	/// Mirrors LocalyticsWillShowPlacesPushNotification so a handler can supply the object it
	/// returns.
	/// </summary>
	public delegate Object MessagingProxyLocalyticsWillShowPlacesPushNotificationHandler(Object p0,
		PlacesCampaign p1);

	/// <summary>
	/// Handler shape for the push-campaign will-show callback. Whatever object the handler returns
	/// becomes the result of the interface method.
	/// </summary>
	public delegate Object MessagingProxyLocalyticsWillShowPushNotificationHandler(Object p0,
		PushCampaign p1);

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.localytics.androidpatch']/interface[@name='IMessagingProxyListener']"
	[global::Android.Runtime.Register ("com/localytics/androidpatch/IMessagingProxyListener", DoNotGenerateAcw=true)]
	public interface IMessagingProxyListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidpatch']/interface[@name='IMessagingProxyListener']/method[@name='localyticsDidDismissInAppMessage' and count(parameter)=0]"
		[Register ("localyticsDidDismissInAppMessage", "()V", "GetLocalyticsDidDismissInAppMessageHandler:BrameFen.AndroidPatch.IMessagingProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
		void LocalyticsDidDismissInAppMessage ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidpatch']/interface[@name='IMessagingProxyListener']/method[@name='localyticsDidDisplayInAppMessage' and count(parameter)=0]"
		[Register ("localyticsDidDisplayInAppMessage", "()V", "GetLocalyticsDidDisplayInAppMessageHandler:BrameFen.AndroidPatch.IMessagingProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
		void LocalyticsDidDisplayInAppMessage ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidpatch']/interface[@name='IMessagingProxyListener']/method[@name='localyticsShouldShowPlacesPushNotification' and count(parameter)=1 and parameter[1][@type='com.localytics.android.PlacesCampaign']]"
		[Register ("localyticsShouldShowPlacesPushNotification", "(Lcom/localytics/android/PlacesCampaign;)Z", "GetLocalyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_Handler:BrameFen.AndroidPatch.IMessagingProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
		bool LocalyticsShouldShowPlacesPushNotification (global::BrameFen.Android.PlacesCampaign p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidpatch']/interface[@name='IMessagingProxyListener']/method[@name='localyticsShouldShowPushNotification' and count(parameter)=1 and parameter[1][@type='com.localytics.android.PushCampaign']]"
		[Register ("localyticsShouldShowPushNotification", "(Lcom/localytics/android/PushCampaign;)Z", "GetLocalyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_Handler:BrameFen.AndroidPatch.IMessagingProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
		bool LocalyticsShouldShowPushNotification (global::BrameFen.Android.PushCampaign p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidpatch']/interface[@name='IMessagingProxyListener']/method[@name='localyticsWillDismissInAppMessage' and count(parameter)=0]"
		[Register ("localyticsWillDismissInAppMessage", "()V", "GetLocalyticsWillDismissInAppMessageHandler:BrameFen.AndroidPatch.IMessagingProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
		void LocalyticsWillDismissInAppMessage ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidpatch']/interface[@name='IMessagingProxyListener']/method[@name='localyticsWillDisplayInAppMessage' and count(parameter)=0]"
		[Register ("localyticsWillDisplayInAppMessage", "()V", "GetLocalyticsWillDisplayInAppMessageHandler:BrameFen.AndroidPatch.IMessagingProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
		void LocalyticsWillDisplayInAppMessage ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidpatch']/interface[@name='IMessagingProxyListener']/method[@name='localyticsWillShowPlacesPushNotification' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.localytics.android.PlacesCampaign']]"
		[Register ("localyticsWillShowPlacesPushNotification", "(Ljava/lang/Object;Lcom/localytics/android/PlacesCampaign;)Ljava/lang/Object;", "GetLocalyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_Handler:BrameFen.AndroidPatch.IMessagingProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
		global::Java.Lang.Object LocalyticsWillShowPlacesPushNotification (global::Java.Lang.Object p0, global::BrameFen.Android.PlacesCampaign p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.localytics.androidpatch']/interface[@name='IMessagingProxyListener']/method[@name='localyticsWillShowPushNotification' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.localytics.android.PushCampaign']]"
		[Register ("localyticsWillShowPushNotification", "(Ljava/lang/Object;Lcom/localytics/android/PushCampaign;)Ljava/lang/Object;", "GetLocalyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_Handler:BrameFen.AndroidPatch.IMessagingProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
		global::Java.Lang.Object LocalyticsWillShowPushNotification (global::Java.Lang.Object p0, global::BrameFen.Android.PushCampaign p1);
	}

	/// <summary>
	/// Wraps a Java object that implements the interface so that managed code can call it. Every
	/// interface method becomes a JNI call on the wrapped handle.
	/// </summary>
	[global::Android.Runtime.Register ("com/localytics/androidpatch/IMessagingProxyListener", DoNotGenerateAcw=true)]
	internal class IMessagingProxyListenerInvoker : global::Java.Lang.Object, global::BrameFen.AndroidPatch.IMessagingProxyListener {

		/// <summary>
		/// Looked up once, when the type is initialised. Only Validate uses it, to test whether a
		/// handle implements the interface. Method lookups use the per-instance class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/localytics/androidpatch/IMessagingProxyListener");

		/// <summary>
		/// Reports the runtime class of the wrapped object, not the interface class, to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMessagingProxyListenerInvoker); }
		}

		/// <summary>
		/// A global reference to the concrete class of the wrapped object. The constructor sets it,
		/// Dispose releases it, and every GetMethodID call below resolves methods against it. It is
		/// zero after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer registered for the handle, creating one when needed. The
		/// transfer argument decides who owns the JNI reference. The new modifier hides the untyped
		/// base overload with one typed to the interface.
		/// </summary>
		public static new global::BrameFen.AndroidPatch.IMessagingProxyListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IMessagingProxyListener> (handle, transfer);
		}

		/// <summary>
		/// This runs as the base-constructor argument, so an incompatible handle throws before any
		/// peer is built. For example, a handle to a plain Java string gives "Unable to convert
		/// instance of type 'java.lang.String' to type …".
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.localytics.androidpatch.IMessagingProxyListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference at most once. Setting the field to zero afterwards turns a
		/// repeated Dispose into a no-op for this field, and base.Dispose still runs every time.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which lasts only for the current JNI frame. It
		/// is promoted to a global reference for class_ref, and then the local one is freed right
		/// away.
		/// </summary>
		public IMessagingProxyListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the delegate for the dismissed callback. A static field keeps it reachable after
		/// it is handed out, so it stays alive while the Java side may call through it.
		/// </summary>
		static Delegate cb_localyticsDidDismissInAppMessage;
#pragma warning disable 0169
		/// <summary>
		/// Named by the connector string in the Register attribute on
		/// LocalyticsDidDismissInAppMessage. The delegate is built on the first request and the
		/// same instance is returned every time after that.
		/// </summary>
		static Delegate GetLocalyticsDidDismissInAppMessageHandler ()
		{
			if (cb_localyticsDidDismissInAppMessage == null)
				cb_localyticsDidDismissInAppMessage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LocalyticsDidDismissInAppMessage);
			return cb_localyticsDidDismissInAppMessage;
		}

		/// <summary>
		/// Called from Java with the raw JNI environment and the receiver handle. DoNotTransfer is
		/// used because the handle belongs to the caller's JNI frame and must not be freed here.
		/// </summary>
		static void n_LocalyticsDidDismissInAppMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::BrameFen.AndroidPatch.IMessagingProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IMessagingProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsDidDismissInAppMessage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance after the first call, so GetMethodID runs once per invoker and not
		/// once per call.
		/// </summary>
		IntPtr id_localyticsDidDismissInAppMessage;
		public void LocalyticsDidDismissInAppMessage ()
		{
			if (id_localyticsDidDismissInAppMessage == IntPtr.Zero)
				id_localyticsDidDismissInAppMessage = JNIEnv.GetMethodID (class_ref, "localyticsDidDismissInAppMessage", "()V");
			// The call goes to the wrapped object's handle. Any Java exception it raises surfaces
			// through the JNIEnv call.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_localyticsDidDismissInAppMessage);
		}

		/// <summary>
		/// The same caching pattern as the dismissed callback, here for the displayed notification.
		/// </summary>
		static Delegate cb_localyticsDidDisplayInAppMessage;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidDisplayInAppMessageHandler ()
		{
			if (cb_localyticsDidDisplayInAppMessage == null)
				cb_localyticsDidDisplayInAppMessage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LocalyticsDidDisplayInAppMessage);
			return cb_localyticsDidDisplayInAppMessage;
		}

		/// <summary>
		/// Entry point from Java for the displayed callback. It finds the managed peer and forwards
		/// the call with no arguments.
		/// </summary>
		static void n_LocalyticsDidDisplayInAppMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::BrameFen.AndroidPatch.IMessagingProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IMessagingProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsDidDisplayInAppMessage ();
		}
#pragma warning restore 0169

		IntPtr id_localyticsDidDisplayInAppMessage;
		/// <summary>
		/// Looks up the method ID lazily on class_ref and then makes a void JNI call.
		/// </summary>
		public void LocalyticsDidDisplayInAppMessage ()
		{
			if (id_localyticsDidDisplayInAppMessage == IntPtr.Zero)
				id_localyticsDidDisplayInAppMessage = JNIEnv.GetMethodID (class_ref, "localyticsDidDisplayInAppMessage", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_localyticsDidDisplayInAppMessage);
		}

		/// <summary>
		/// Cached delegate for the places should-show callback. Its signature takes three pointers
		/// and returns bool, matching the "(…)Z" descriptor.
		/// </summary>
		static Delegate cb_localyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_;
#pragma warning disable 0169
		static Delegate GetLocalyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_Handler ()
		{
			if (cb_localyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_ == null)
				cb_localyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_LocalyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_);
			return cb_localyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_;
		}

		/// <summary>
		/// Converts the campaign handle to its managed wrapper without taking ownership, asks the
		/// peer, and returns its bool to Java as the boolean result.
		/// </summary>
		static bool n_LocalyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::BrameFen.AndroidPatch.IMessagingProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IMessagingProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::BrameFen.Android.PlacesCampaign p0 = global::Java.Lang.Object.GetObject<global::BrameFen.Android.PlacesCampaign> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.LocalyticsShouldShowPlacesPushNotification (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_localyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_;
		/// <summary>
		/// Sends the call to Java: the single argument is packed into a JValue array and the result
		/// of CallBooleanMethod is returned.
		/// </summary>
		public unsafe bool LocalyticsShouldShowPlacesPushNotification (global::BrameFen.Android.PlacesCampaign p0)
		{
			if (id_localyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_ == IntPtr.Zero)
				id_localyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_ = JNIEnv.GetMethodID (class_ref, "localyticsShouldShowPlacesPushNotification", "(Lcom/localytics/android/PlacesCampaign;)Z");
			// The argument array lives on the stack, holds one slot per Java parameter, and lasts
			// only for this call.
			JValue* __args = stackalloc JValue [1];
			// JValue built from a Java.Lang.Object carries that object's JNI handle to the Java
			// method.
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_localyticsShouldShowPlacesPushNotification_Lcom_localytics_android_PlacesCampaign_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the push should-show callback. It works the same way as the places
		/// variant, but with a PushCampaign argument.
		/// </summary>
		static Delegate cb_localyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_;
#pragma warning disable 0169
		static Delegate GetLocalyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_Handler ()
		{
			if (cb_localyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_ == null)
				cb_localyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_LocalyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_);
			return cb_localyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_;
		}

		/// <summary>
		/// Builds a PushCampaign wrapper around the borrowed handle and returns the peer's decision
		/// as the boolean result.
		/// </summary>
		static bool n_LocalyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::BrameFen.AndroidPatch.IMessagingProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IMessagingProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::BrameFen.Android.PushCampaign p0 = global::Java.Lang.Object.GetObject<global::BrameFen.Android.PushCampaign> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.LocalyticsShouldShowPushNotification (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_localyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_;
		/// <summary>
		/// A managed-to-Java call with a one-slot argument array. The method ID is resolved once
		/// per invoker.
		/// </summary>
		public unsafe bool LocalyticsShouldShowPushNotification (global::BrameFen.Android.PushCampaign p0)
		{
			if (id_localyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_ == IntPtr.Zero)
				id_localyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_ = JNIEnv.GetMethodID (class_ref, "localyticsShouldShowPushNotification", "(Lcom/localytics/android/PushCampaign;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_localyticsShouldShowPushNotification_Lcom_localytics_android_PushCampaign_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the will-dismiss callback.
		/// </summary>
		static Delegate cb_localyticsWillDismissInAppMessage;
#pragma warning disable 0169
		static Delegate GetLocalyticsWillDismissInAppMessageHandler ()
		{
			if (cb_localyticsWillDismissInAppMessage == null)
				cb_localyticsWillDismissInAppMessage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LocalyticsWillDismissInAppMessage);
			return cb_localyticsWillDismissInAppMessage;
		}

		/// <summary>
		/// Forwards the Java will-dismiss call to the managed peer.
		/// </summary>
		static void n_LocalyticsWillDismissInAppMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::BrameFen.AndroidPatch.IMessagingProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IMessagingProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsWillDismissInAppMessage ();
		}
#pragma warning restore 0169

		IntPtr id_localyticsWillDismissInAppMessage;
		/// <summary>
		/// A lazy method-ID lookup followed by a void JNI call.
		/// </summary>
		public void LocalyticsWillDismissInAppMessage ()
		{
			if (id_localyticsWillDismissInAppMessage == IntPtr.Zero)
				id_localyticsWillDismissInAppMessage = JNIEnv.GetMethodID (class_ref, "localyticsWillDismissInAppMessage", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_localyticsWillDismissInAppMessage);
		}

		/// <summary>
		/// Cached delegate for the will-display callback.
		/// </summary>
		static Delegate cb_localyticsWillDisplayInAppMessage;
#pragma warning disable 0169
		static Delegate GetLocalyticsWillDisplayInAppMessageHandler ()
		{
			if (cb_localyticsWillDisplayInAppMessage == null)
				cb_localyticsWillDisplayInAppMessage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LocalyticsWillDisplayInAppMessage);
			return cb_localyticsWillDisplayInAppMessage;
		}

		/// <summary>
		/// Forwards the Java will-display call to the managed peer.
		/// </summary>
		static void n_LocalyticsWillDisplayInAppMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::BrameFen.AndroidPatch.IMessagingProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IMessagingProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsWillDisplayInAppMessage ();
		}
#pragma warning restore 0169

		IntPtr id_localyticsWillDisplayInAppMessage;
		/// <summary>
		/// A lazy method-ID lookup followed by a void JNI call.
		/// </summary>
		public void LocalyticsWillDisplayInAppMessage ()
		{
			if (id_localyticsWillDisplayInAppMessage == IntPtr.Zero)
				id_localyticsWillDisplayInAppMessage = JNIEnv.GetMethodID (class_ref, "localyticsWillDisplayInAppMessage", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_localyticsWillDisplayInAppMessage);
		}

		/// <summary>
		/// Cached delegate for the places will-show callback. It takes four pointers (env, this,
		/// p0, p1) and returns an object handle.
		/// </summary>
		static Delegate cb_localyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_;
#pragma warning disable 0169
		static Delegate GetLocalyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_Handler ()
		{
			if (cb_localyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_ == null)
				cb_localyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_LocalyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_);
			return cb_localyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_;
		}

		/// <summary>
		/// Wraps both borrowed argument handles, calls the peer, and turns its managed result back
		/// into a JNI handle for Java.
		/// </summary>
		static IntPtr n_LocalyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::BrameFen.AndroidPatch.IMessagingProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IMessagingProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::BrameFen.Android.PlacesCampaign p1 = global::Java.Lang.Object.GetObject<global::BrameFen.Android.PlacesCampaign> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.LocalyticsWillShowPlacesPushNotification (p0, p1);
			// The managed result is converted to a new local reference. That reference is what the
			// native side returns to Java as the method's object result.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_localyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_;
		/// <summary>
		/// Two-argument managed-to-Java call whose object result is wrapped into a managed
		/// Java.Lang.Object.
		/// </summary>
		public unsafe global::Java.Lang.Object LocalyticsWillShowPlacesPushNotification (global::Java.Lang.Object p0, global::BrameFen.Android.PlacesCampaign p1)
		{
			if (id_localyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_ == IntPtr.Zero)
				id_localyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_ = JNIEnv.GetMethodID (class_ref, "localyticsWillShowPlacesPushNotification", "(Ljava/lang/Object;Lcom/localytics/android/PlacesCampaign;)Ljava/lang/Object;");
			// One JValue per Java parameter: slot 0 holds p0 and slot 1 holds p1, in declaration
			// order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// CallObjectMethod returns a local reference. TransferLocalRef gives it to the
			// wrapper, so no separate DeleteLocalRef is needed.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_localyticsWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_localytics_android_PlacesCampaign_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the push will-show callback, with the same four-pointer shape as the
		/// places variant.
		/// </summary>
		static Delegate cb_localyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_;
#pragma warning disable 0169
		static Delegate GetLocalyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_Handler ()
		{
			if (cb_localyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_ == null)
				cb_localyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_LocalyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_);
			return cb_localyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_;
		}

		/// <summary>
		/// Wraps both borrowed handles, lets the peer build the result, and returns it to Java as a
		/// local reference.
		/// </summary>
		static IntPtr n_LocalyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::BrameFen.AndroidPatch.IMessagingProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IMessagingProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::BrameFen.Android.PushCampaign p1 = global::Java.Lang.Object.GetObject<global::BrameFen.Android.PushCampaign> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.LocalyticsWillShowPushNotification (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_localyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_;
		/// <summary>
		/// Works like the places will-show call, with a PushCampaign as the second argument.
		/// </summary>
		public unsafe global::Java.Lang.Object LocalyticsWillShowPushNotification (global::Java.Lang.Object p0, global::BrameFen.Android.PushCampaign p1)
		{
			if (id_localyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_ == IntPtr.Zero)
				id_localyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_ = JNIEnv.GetMethodID (class_ref, "localyticsWillShowPushNotification", "(Ljava/lang/Object;Lcom/localytics/android/PushCampaign;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_localyticsWillShowPushNotification_Ljava_lang_Object_Lcom_localytics_android_PushCampaign_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
