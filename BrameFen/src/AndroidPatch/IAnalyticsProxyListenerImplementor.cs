/*
 * Connects a Java listener interface with the managed IAnalyticsProxyListener in both directions.
 * IAnalyticsProxyListenerInvoker wraps a Java object that implements the interface. Its instance
 * methods resolve a Java method ID once, marshal strings, maps and primitives into JValue arrays,
 * and call into Java. Its static n_ methods go the other way: they convert incoming JNI arguments
 * into managed values and forward them to the managed peer behind the handle.
 * IAnalyticsProxyListenerImplementor is a Java-visible object whose interface methods raise .NET
 * EventHandler delegates, and the EventArgs classes carry the raw callback arguments to those
 * handlers.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;

namespace BrameFen.AndroidPatch {

	/// <summary>
	/// DoNotGenerateAcw means no Java class is produced for this type, so it only wraps Java
	/// objects that already implement the interface named here.
	/// </summary>
	[global::Android.Runtime.Register ("com/localytics/androidpatch/IAnalyticsProxyListener", DoNotGenerateAcw=true)]
	internal class IAnalyticsProxyListenerInvoker : global::Java.Lang.Object, global::BrameFen.AndroidPatch.IAnalyticsProxyListener {

		/// <summary>
		/// Resolved once when the type is first used. Validate tests every incoming handle against
		/// this class reference.
		/// </summary>
		static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("com/localytics/androidpatch/IAnalyticsProxyListener");

		protected override IntPtr ThresholdClass {
			// This is the per-instance class reference taken in the constructor, so it reads as
			// zero once Dispose has run.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAnalyticsProxyListenerInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface. Every
		/// method ID below is resolved against it, and this instance releases it in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer registered for the handle, or a new wrapper. The transfer
		/// argument says whether ownership of the JNI reference passes to the result.
		/// </summary>
		public static global::BrameFen.AndroidPatch.IAnalyticsProxyListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IAnalyticsProxyListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before the handle is stored. An object that does
		/// not implement the interface fails here with an InvalidCastException that names its
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.localytics.androidpatch.IAnalyticsProxyListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard plus zeroing means a repeated Dispose deletes the global reference only
			// once.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAnalyticsProxyListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference and the local one is freed at once, so
			// the local reference table does not fill up.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Callback delegate for Java-to-managed calls of the tag-event method. It is built on
		/// first request and then reused.
		/// </summary>
		static Delegate cb_localyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_J;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_JHandler ()
		{
			if (cb_localyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_J == null)
				cb_localyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long>) n_LocalyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_J);
			return cb_localyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_J;
		}

		/// <summary>
		/// Java-side entry point. The incoming references belong to the Java caller, hence
		/// DoNotTransfer; the long p2 arrives unconverted.
		/// </summary>
		static void n_LocalyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2)
		{
			global::BrameFen.AndroidPatch.IAnalyticsProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IAnalyticsProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Produces a managed IDictionary over the Java Map, typed as string keys and string
			// values.
			global::System.Collections.Generic.IDictionary<string, string> p1 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsDidTagEvent (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID; IntPtr.Zero means it has not been resolved
		/// yet.
		/// </summary>
		IntPtr id_localyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_J;
		public unsafe void LocalyticsDidTagEvent (string p0, global::System.Collections.Generic.IDictionary<string, string> p1, long p2)
		{
			if (id_localyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_J == IntPtr.Zero)
				id_localyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_J = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "localyticsDidTagEvent", "(Ljava/lang/String;Ljava/util/Map;J)V");
			// Both conversions create local references, which are deleted after the call. Without
			// the deletes, each call on a long-lived thread would leave two references behind.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			// Argument slots must follow the order of the JNI signature: string, map, long.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_localyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_J, __args);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Same lazy-delegate pattern as above, for a callback taking three booleans.
		/// </summary>
		static Delegate cb_localyticsSessionDidOpen_ZZZ;
#pragma warning disable 0169
		static Delegate GetLocalyticsSessionDidOpen_ZZZHandler ()
		{
			if (cb_localyticsSessionDidOpen_ZZZ == null)
				cb_localyticsSessionDidOpen_ZZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool, bool>) n_LocalyticsSessionDidOpen_ZZZ);
			return cb_localyticsSessionDidOpen_ZZZ;
		}

		/// <summary>
		/// The booleans arrive already as managed bool values, so only the target peer has to be
		/// resolved.
		/// </summary>
		static void n_LocalyticsSessionDidOpen_ZZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1, bool p2)
		{
			global::BrameFen.AndroidPatch.IAnalyticsProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IAnalyticsProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsSessionDidOpen (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_localyticsSessionDidOpen_ZZZ;
		public unsafe void LocalyticsSessionDidOpen (bool p0, bool p1, bool p2)
		{
			if (id_localyticsSessionDidOpen_ZZZ == IntPtr.Zero)
				id_localyticsSessionDidOpen_ZZZ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "localyticsSessionDidOpen", "(ZZZ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_localyticsSessionDidOpen_ZZZ, __args);
		}

		static Delegate cb_localyticsSessionWillClose;
#pragma warning disable 0169
		static Delegate GetLocalyticsSessionWillCloseHandler ()
		{
			if (cb_localyticsSessionWillClose == null)
				cb_localyticsSessionWillClose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LocalyticsSessionWillClose);
			return cb_localyticsSessionWillClose;
		}

		/// <summary>
		/// Argument-free callback: it only resolves the peer and forwards the call.
		/// </summary>
		static void n_LocalyticsSessionWillClose (IntPtr jnienv, IntPtr native__this)
		{
			global::BrameFen.AndroidPatch.IAnalyticsProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IAnalyticsProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsSessionWillClose ();
		}
#pragma warning restore 0169

		IntPtr id_localyticsSessionWillClose;
		public void LocalyticsSessionWillClose ()
		{
			if (id_localyticsSessionWillClose == IntPtr.Zero)
				id_localyticsSessionWillClose = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "localyticsSessionWillClose", "()V");
			// Takes no arguments, so the overload without a JValue array is used and the method
			// needs no unsafe context.
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_localyticsSessionWillClose);
		}

		/// <summary>
		/// Mirrors the did-open handling exactly; only the Java method name differs.
		/// </summary>
		static Delegate cb_localyticsSessionWillOpen_ZZZ;
#pragma warning disable 0169
		static Delegate GetLocalyticsSessionWillOpen_ZZZHandler ()
		{
			if (cb_localyticsSessionWillOpen_ZZZ == null)
				cb_localyticsSessionWillOpen_ZZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool, bool>) n_LocalyticsSessionWillOpen_ZZZ);
			return cb_localyticsSessionWillOpen_ZZZ;
		}

		static void n_LocalyticsSessionWillOpen_ZZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1, bool p2)
		{
			global::BrameFen.AndroidPatch.IAnalyticsProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.IAnalyticsProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsSessionWillOpen (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_localyticsSessionWillOpen_ZZZ;
		public unsafe void LocalyticsSessionWillOpen (bool p0, bool p1, bool p2)
		{
			if (id_localyticsSessionWillOpen_ZZZ == IntPtr.Zero)
				id_localyticsSessionWillOpen_ZZZ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "localyticsSessionWillOpen", "(ZZZ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_localyticsSessionWillOpen_ZZZ, __args);
		}

	}

	public partial class LocalyticsDidTagEventEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the three callback arguments as received, with no copying or conversion.
		/// </summary>
		public LocalyticsDidTagEventEventArgs (string p0, global::System.Collections.Generic.IDictionary<string, string> p1, long p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		string p0;
		global::System.Collections.Generic.IDictionary<string, string> p1;
		long p2;
	}

	public partial class LocalyticsSessionDidOpenEventArgs : global::System.EventArgs {

		/// <summary>
		/// Carries the three booleans of the did-open callback in their original order.
		/// </summary>
		public LocalyticsSessionDidOpenEventArgs (bool p0, bool p1, bool p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		bool p0;
		bool p1;
		bool p2;
	}

	public partial class LocalyticsSessionWillOpenEventArgs : global::System.EventArgs {

		/// <summary>
		/// Carries the three booleans of the will-open callback in their original order.
		/// </summary>
		public LocalyticsSessionWillOpenEventArgs (bool p0, bool p1, bool p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		bool p0;
		bool p1;
		bool p2;
	}

	/// <summary>
	/// The mono/-prefixed name gives this managed type its own Java class, so Java code can hold it
	/// and call it as the listener interface.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/localytics/androidpatch/IAnalyticsProxyListenerImplementor")]
	internal sealed class IAnalyticsProxyListenerImplementor : global::Java.Lang.Object, global::BrameFen.AndroidPatch.IAnalyticsProxyListener {
		/// <summary>
		/// Passed as the sender argument to every handler this object invokes.
		/// </summary>
		object sender;
		/// <summary>
		/// Public delegate fields rather than events, so callers combine and remove handlers by
		/// assigning them directly.
		/// </summary>
		public System.EventHandler<LocalyticsDidTagEventEventArgs> LocalyticsDidTagEventHandler;
		public System.EventHandler<LocalyticsSessionDidOpenEventArgs> LocalyticsSessionDidOpenHandler;
		public System.EventHandler LocalyticsSessionWillCloseHandler;
		public System.EventHandler<LocalyticsSessionWillOpenEventArgs> LocalyticsSessionWillOpenHandler;
		/// <summary>
		/// StartCreateInstance creates the Java object through its no-argument constructor and
		/// TransferLocalRef hands that reference to the base. FinishCreateInstance must then run on
		/// the stored Handle to complete construction.
		/// </summary>
		public IAnalyticsProxyListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/localytics/androidpatch/IAnalyticsProxyListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void LocalyticsDidTagEvent (string p0, global::System.Collections.Generic.IDictionary<string, string> p1, long p2)
		{
			// Reading the field into a local first means a handler removed between the null check
			// and the call cannot cause a null invocation.
			var __h = LocalyticsDidTagEventHandler;
			if (__h != null)
				__h (sender, new LocalyticsDidTagEventEventArgs (p0, p1, p2));
		}

		public void LocalyticsSessionDidOpen (bool p0, bool p1, bool p2)
		{
			var __h = LocalyticsSessionDidOpenHandler;
			if (__h != null)
				__h (sender, new LocalyticsSessionDidOpenEventArgs (p0, p1, p2));
		}

		public void LocalyticsSessionWillClose ()
		{
			var __h = LocalyticsSessionWillCloseHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public void LocalyticsSessionWillOpen (bool p0, bool p1, bool p2)
		{
			var __h = LocalyticsSessionWillOpenHandler;
			if (__h != null)
				__h (sender, new LocalyticsSessionWillOpenEventArgs (p0, p1, p2));
		}

		internal static bool __IsEmpty (IAnalyticsProxyListenerImplementor value)
		{
			// True only when all four handler fields are null; any single attached handler makes
			// it false.
			return value.LocalyticsDidTagEventHandler == null && value.LocalyticsSessionDidOpenHandler == null && value.LocalyticsSessionWillCloseHandler == null && value.LocalyticsSessionWillOpenHandler == null;
		}

	}
}
