/*
 * Wraps the Java session manager for managed code. Session and ClearSession call the Java methods
 * with a plain virtual call when the object's type is exactly LISessionManager, and with a
 * nonvirtual call on ThresholdClass for a managed subclass. Each Get*Handler creates and caches a
 * delegate for an n_* callback, which Java invokes for methods whose Register attribute names that
 * handler. The callback finds the managed peer, wraps each reference argument without taking
 * ownership, and calls the matching managed member. Method IDs are cached in static fields on
 * first use.
 */
using Android.Runtime;
using System;

namespace Com.Linkedin.Platform {

	// Metadata.xml XPath type reference: path="/api/package[@name='com.linkedin.platform']/class[@name='LISessionManager']"
	[global::Android.Runtime.RegisterAttribute ("com/linkedin/platform/LISessionManager", DoNotGenerateAcw=true)]
	public partial class LISessionManager : global::Java.Lang.Object {
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first class_ref read and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/linkedin/platform/LISessionManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LISessionManager); }
		}

		/// <summary>
		/// Adopts an existing Java reference under the given ownership rule; because it is
		/// protected, only subclasses or the runtime's GetObject reach it.
		/// </summary>
		protected LISessionManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getSession;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate is created once and cached, so repeated calls return the same delegate.
		/// </summary>
		static Delegate GetGetSessionHandler ()
		{
			if (cb_getSession == null)
				cb_getSession = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSession);
			return cb_getSession;
		}

		/// <summary>
		/// Called from Java when getSession runs on the peer of a managed subclass. DoNotTransfer
		/// is used because the JNI caller still owns native__this, and ToLocalJniHandle returns the
		/// managed Session as a new local reference.
		/// </summary>
		static IntPtr n_GetSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Linkedin.Platform.LISessionManager __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.LISessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Session);
		}
		#pragma warning restore 0169

		static IntPtr id_getSession;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform']/class[@name='LISessionManager']/method[@name='getSession' and count(parameter)=0]"
		public virtual unsafe global::Com.Linkedin.Platform.ILISession Session {
			[Register ("getSession", "()Lcom/linkedin/platform/LISession;", "GetGetSessionHandler")]
			get {
				if (id_getSession == IntPtr.Zero)
					id_getSession = JNIEnv.GetMethodID (class_ref, "getSession", "()Lcom/linkedin/platform/LISession;");
				try {
					// Without this check, a managed subclass that overrides Session and calls base
					// would re-enter its own override through Java's virtual dispatch and recurse;
					// the nonvirtual call against ThresholdClass runs the Java base implementation
					// instead. The subclass path looks up the method ID on every call instead of
					// using the cache.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.ILISession> (JNIEnv.CallObjectMethod  (Handle, id_getSession), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.ILISession> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSession", "()Lcom/linkedin/platform/LISession;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_clearSession;
		#pragma warning disable 0169
		static Delegate GetClearSessionHandler ()
		{
			if (cb_clearSession == null)
				cb_clearSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSession);
			return cb_clearSession;
		}

		/// <summary>
		/// Forwards a Java clearSession call to the managed ClearSession, which may be a subclass
		/// override.
		/// </summary>
		static void n_ClearSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Linkedin.Platform.LISessionManager __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.LISessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearSession ();
		}
		#pragma warning restore 0169

		static IntPtr id_clearSession;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform']/class[@name='LISessionManager']/method[@name='clearSession' and count(parameter)=0]"
		[Register ("clearSession", "()V", "GetClearSessionHandler")]
		public virtual unsafe void ClearSession ()
		{
			if (id_clearSession == IntPtr.Zero)
				id_clearSession = JNIEnv.GetMethodID (class_ref, "clearSession", "()V");
			try {
				// Same dispatch rule as Session: the exact type uses the cached ID virtually, and
				// a subclass calls the Java base method nonvirtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearSession);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearSession", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for getInstance, read by GetInstance in LISessionManager.Methods.cs.
		/// </summary>
		static IntPtr id_getInstance_Landroid_content_Context_;

		/// <summary>
		/// Cached delegate for the init(Activity, Scope, AuthListener, boolean) callback; null
		/// until the handler below first runs.
		/// </summary>
		static Delegate cb_init_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_Z;
		#pragma warning disable 0169
		static Delegate GetInit_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_ZHandler ()
		{
			if (cb_init_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_Z == null)
				cb_init_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Init_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_Z);
			return cb_init_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_Z;
		}

		/// <summary>
		/// Each reference argument is wrapped with DoNotTransfer because Java keeps ownership of
		/// it, while the boolean p3 arrives as a plain value; the managed four-argument Init then
		/// runs.
		/// </summary>
		static void n_Init_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3)
		{
			global::Com.Linkedin.Platform.LISessionManager __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.LISessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Linkedin.Platform.Utils.Scope p1 = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Linkedin.Platform.Listeners.IAuthListener p2 = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Listeners.IAuthListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Init (p0, p1, p2, p3);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache slot for the init(Activity, Scope, AuthListener, boolean) method ID; zero while
		/// nothing is stored.
		/// </summary>
		static IntPtr id_init_Landroid_app_Activity_Lcom_linkedin_platform_utils_Scope_Lcom_linkedin_platform_listeners_AuthListener_Z;

		static Delegate cb_init_Lcom_linkedin_platform_AccessToken_;
		#pragma warning disable 0169
		static Delegate GetInit_Lcom_linkedin_platform_AccessToken_Handler ()
		{
			if (cb_init_Lcom_linkedin_platform_AccessToken_ == null)
				cb_init_Lcom_linkedin_platform_AccessToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Init_Lcom_linkedin_platform_AccessToken_);
			return cb_init_Lcom_linkedin_platform_AccessToken_;
		}

		/// <summary>
		/// Single-argument variant: wraps the AccessToken reference without taking ownership and
		/// calls the managed Init(AccessToken).
		/// </summary>
		static void n_Init_Lcom_linkedin_platform_AccessToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Linkedin.Platform.LISessionManager __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.LISessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Linkedin.Platform.AccessToken p0 = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.AccessToken> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Init (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_init_Lcom_linkedin_platform_AccessToken_;

		static Delegate cb_onActivityResult_Landroid_app_Activity_IILandroid_content_Intent_;
		#pragma warning disable 0169
		static Delegate GetOnActivityResult_Landroid_app_Activity_IILandroid_content_Intent_Handler ()
		{
			if (cb_onActivityResult_Landroid_app_Activity_IILandroid_content_Intent_ == null)
				cb_onActivityResult_Landroid_app_Activity_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_OnActivityResult_Landroid_app_Activity_IILandroid_content_Intent_);
			return cb_onActivityResult_Landroid_app_Activity_IILandroid_content_Intent_;
		}

		/// <summary>
		/// The two int arguments, p1 and p2, pass straight through; only the Activity and Intent
		/// references need wrapping before the managed OnActivityResult runs.
		/// </summary>
		static void n_OnActivityResult_Landroid_app_Activity_IILandroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Linkedin.Platform.LISessionManager __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.LISessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p3 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnActivityResult (p0, p1, p2, p3);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache slot for the onActivityResult(Activity, int, int, Intent) method ID.
		/// </summary>
		static IntPtr id_onActivityResult_Landroid_app_Activity_IILandroid_content_Intent_;
	}
}
