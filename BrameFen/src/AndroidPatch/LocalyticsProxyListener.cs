/*
 * Binds an existing Java listener class so managed code can hand it analytics, location and
 * messaging callbacks. Each of the three Java setters is reached through JNI with a method ID
 * cached on first use. Managed subclasses call the Java base setter nonvirtually, and Java calls
 * to an overridden setter come back through the static n_ callbacks. The C# events and the two
 * delegate properties are grouped by listener kind. Each group creates one implementor on its
 * first add, registers it through its setter and keeps it in a weak reference field. Removing the
 * group's last handler passes null to the setter.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace BrameFen.AndroidPatch {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper is produced for this type, so every Java call below
	/// targets the registered Java class itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/localytics/androidpatch/LocalyticsProxyListener", DoNotGenerateAcw=true)]
	public class LocalyticsProxyListener : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base field of the same name. It stays zero until class_ref first runs, and
		/// FindClass then stores the class reference here for reuse.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Every method ID lookup below starts here. The first read resolves the Java class by its
		/// JNI name, and later reads return the handle cached in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/localytics/androidpatch/LocalyticsProxyListener", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this lets each setter tell an instance of exactly this type
		/// from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each setter compares GetType() with this. Only an exact match is called virtually
		/// through Java.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (LocalyticsProxyListener); }
		}

		/// <summary>
		/// Used when a managed wrapper is needed for a Java object that already exists. The
		/// transfer flag decides whether this wrapper takes ownership of the given reference.
		/// </summary>
		protected LocalyticsProxyListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI ID of the Java no-argument constructor, looked up only on the first
		/// construction of this exact type.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LocalyticsProxyListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer may already be attached by the time this body runs. In that case no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is built from the subclass's own type
				// with the "()V" signature, not from class_ref. Java overrides then route back to
				// the subclass.
				if (GetType () != typeof (LocalyticsProxyListener)) {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // The ID is fetched lazily. If two threads construct at once, both simply look up
                // the same ID.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // The instance is created in two steps. TransferLocalRef lets this wrapper take
                // over the new local reference, and FinishCreateInstance then runs the Java
                // constructor on that handle.
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate that Java's setAnalyticsProxyListener is bound to, so
		/// JNINativeWrapper wraps it only once.
		/// </summary>
		static Delegate cb_setAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_;
#pragma warning disable 0169
		static Delegate GetSetAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_Handler ()
		{
			if (cb_setAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_ == null)
				cb_setAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_);
			return cb_setAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_;
		}

		/// <summary>
		/// Runs when Java calls setAnalyticsProxyListener on an object whose managed type overrides
		/// it. It maps both raw handles to managed objects and dispatches to the virtual method.
		/// </summary>
		static void n_SetAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer: the handles belong to the calling JNI frame, so the lookup must not
			// take ownership of or release them.
			var __this = global::Java.Lang.Object.GetObject<LocalyticsProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null native_p0 gives a null p0, which reaches the override as "no listener".
			var p0 = global::Java.Lang.Object.GetObject<BrameFen.AndroidPatch.IAnalyticsProxyListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAnalyticsProxyListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual call path, resolved against class_ref on first use and then
		/// reused.
		/// </summary>
		static IntPtr id_setAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_;
		[global::Android.Runtime.Register ("setAnalyticsProxyListener", "(Lcom/localytics/androidpatch/IAnalyticsProxyListener;)V", "GetSetAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_Handler")]
		public virtual unsafe void SetAnalyticsProxyListener (global::BrameFen.AndroidPatch.IAnalyticsProxyListener p0)
		{
			if (id_setAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_ == IntPtr.Zero)
				id_setAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_ = JNIEnv.GetMethodID (class_ref, "setAnalyticsProxyListener", "(Lcom/localytics/androidpatch/IAnalyticsProxyListener;)V");
			// One JValue slot on the stack for the single object argument. It lives only for this
			// call.
			JValue* __args = stackalloc JValue [1];
			// A null listener becomes a null Java reference. The remove paths below use this to
			// unregister.
			__args [0] = new JValue (p0);
			// An exact-type instance is dispatched virtually. For a subclass, the nonvirtual call
			// runs the Java base setter. A virtual call would loop back through
			// n_SetAnalyticsProxyListener into the managed override. The method ID on that path is
			// looked up again on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAnalyticsProxyListener_Lcom_localytics_androidpatch_IAnalyticsProxyListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnalyticsProxyListener", "(Lcom/localytics/androidpatch/IAnalyticsProxyListener;)V"), __args);
		}

		static Delegate cb_setLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_;
#pragma warning disable 0169
		static Delegate GetSetLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_Handler ()
		{
			if (cb_setLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_ == null)
				cb_setLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_);
			return cb_setLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_;
		}

		/// <summary>
		/// Same bridge as n_SetAnalyticsProxyListener, for setLocationProxyListener.
		/// </summary>
		static void n_SetLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<LocalyticsProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<BrameFen.AndroidPatch.ILocationProxyListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLocationProxyListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setLocationProxyListener, filled on the first call of
		/// SetLocationProxyListener.
		/// </summary>
		static IntPtr id_setLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_;
		[global::Android.Runtime.Register ("setLocationProxyListener", "(Lcom/localytics/androidpatch/ILocationProxyListener;)V", "GetSetLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_Handler")]
		public virtual unsafe void SetLocationProxyListener (global::BrameFen.AndroidPatch.ILocationProxyListener p0)
		{
			if (id_setLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_ == IntPtr.Zero)
				id_setLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_ = JNIEnv.GetMethodID (class_ref, "setLocationProxyListener", "(Lcom/localytics/androidpatch/ILocationProxyListener;)V");
			// As in SetAnalyticsProxyListener, a null p0 is passed to Java as a null reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The same virtual or nonvirtual dispatch choice as the analytics setter makes.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setLocationProxyListener_Lcom_localytics_androidpatch_ILocationProxyListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLocationProxyListener", "(Lcom/localytics/androidpatch/ILocationProxyListener;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the messaging setter, created on first request in the same way as
		/// the analytics one.
		/// </summary>
		static Delegate cb_setMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_;
#pragma warning disable 0169
		static Delegate GetSetMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_Handler ()
		{
			if (cb_setMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_ == null)
				cb_setMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_);
			return cb_setMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_;
		}

		/// <summary>
		/// Bridges Java's setMessagingProxyListener into the managed virtual
		/// SetMessagingProxyListener for subclass overrides.
		/// </summary>
		static void n_SetMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<LocalyticsProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<BrameFen.AndroidPatch.IMessagingProxyListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMessagingProxyListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setMessagingProxyListener, filled on first use.
		/// </summary>
		static IntPtr id_setMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_;
		[global::Android.Runtime.Register ("setMessagingProxyListener", "(Lcom/localytics/androidpatch/IMessagingProxyListener;)V", "GetSetMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_Handler")]
		public virtual unsafe void SetMessagingProxyListener (global::BrameFen.AndroidPatch.IMessagingProxyListener p0)
		{
			if (id_setMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_ == IntPtr.Zero)
				id_setMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_ = JNIEnv.GetMethodID (class_ref, "setMessagingProxyListener", "(Lcom/localytics/androidpatch/IMessagingProxyListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The same dispatch rule as the other two setters. Subclasses reach the Java base
			// method nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setMessagingProxyListener_Lcom_localytics_androidpatch_IMessagingProxyListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMessagingProxyListener", "(Lcom/localytics/androidpatch/IMessagingProxyListener;)V"), __args);
		}

		/// <summary>
		/// Shared by the four analytics events. It holds the implementor weakly, and once Target is
		/// gone the next add creates and registers a new one.
		/// </summary>
		WeakReference weak_implementor_SetAnalyticsProxyListener;
		/// <summary>
		/// Example: adding a handler here and then one to LocalyticsSessionWillClose creates one
		/// implementor. SetAnalyticsProxyListener is called once, and the second add only attaches
		/// its handler to that implementor.
		/// </summary>
		public event EventHandler<LocalyticsDidTagEventEventArgs> LocalyticsDidTagEvent {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IAnalyticsProxyListener, global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor>(
						ref weak_implementor_SetAnalyticsProxyListener,
						__CreateIAnalyticsProxyListenerImplementor,
						SetAnalyticsProxyListener,
						(w) => w.LocalyticsDidTagEventHandler += value);
			}
			// Removing detaches this handler first. The setter is called with null only when
			// __IsEmpty reports that no analytics handler is left on the implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.IAnalyticsProxyListener, global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor>(
						ref weak_implementor_SetAnalyticsProxyListener,
						global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor.__IsEmpty,
						(v) => SetAnalyticsProxyListener (null),
						(w) => w.LocalyticsDidTagEventHandler -= value);
			}
		}

		/// <summary>
		/// Shares its implementor with the other analytics events, so handlers added here fire from
		/// the same registered listener.
		/// </summary>
		public event EventHandler<LocalyticsSessionDidOpenEventArgs> LocalyticsSessionDidOpen {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IAnalyticsProxyListener, global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor>(
						ref weak_implementor_SetAnalyticsProxyListener,
						__CreateIAnalyticsProxyListenerImplementor,
						SetAnalyticsProxyListener,
						(w) => w.LocalyticsSessionDidOpenHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.IAnalyticsProxyListener, global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor>(
						ref weak_implementor_SetAnalyticsProxyListener,
						global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor.__IsEmpty,
						(v) => SetAnalyticsProxyListener (null),
						(w) => w.LocalyticsSessionDidOpenHandler -= value);
			}
		}

		/// <summary>
		/// Its handler is a plain EventHandler, so it receives no event-specific arguments.
		/// </summary>
		public event EventHandler LocalyticsSessionWillClose {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IAnalyticsProxyListener, global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor>(
						ref weak_implementor_SetAnalyticsProxyListener,
						__CreateIAnalyticsProxyListenerImplementor,
						SetAnalyticsProxyListener,
						(w) => w.LocalyticsSessionWillCloseHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.IAnalyticsProxyListener, global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor>(
						ref weak_implementor_SetAnalyticsProxyListener,
						global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor.__IsEmpty,
						(v) => SetAnalyticsProxyListener (null),
						(w) => w.LocalyticsSessionWillCloseHandler -= value);
			}
		}

		/// <summary>
		/// Adds and removes on the shared analytics implementor. Removing it last of the four
		/// unregisters the listener.
		/// </summary>
		public event EventHandler<LocalyticsSessionWillOpenEventArgs> LocalyticsSessionWillOpen {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IAnalyticsProxyListener, global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor>(
						ref weak_implementor_SetAnalyticsProxyListener,
						__CreateIAnalyticsProxyListenerImplementor,
						SetAnalyticsProxyListener,
						(w) => w.LocalyticsSessionWillOpenHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.IAnalyticsProxyListener, global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor>(
						ref weak_implementor_SetAnalyticsProxyListener,
						global::BrameFen.AndroidPatch.IAnalyticsProxyListenerImplementor.__IsEmpty,
						(v) => SetAnalyticsProxyListener (null),
						(w) => w.LocalyticsSessionWillOpenHandler -= value);
			}
		}

		/// <summary>
		/// Passed as the creator to AddEventHandler, so it runs only when no live analytics
		/// implementor exists. The implementor is given this instance.
		/// </summary>
		IAnalyticsProxyListenerImplementor __CreateIAnalyticsProxyListenerImplementor ()
		{
			return new IAnalyticsProxyListenerImplementor (this);
		}

		/// <summary>
		/// Shared by the three location events, with the same create-on-first-add and
		/// null-on-last-remove rules as the analytics field.
		/// </summary>
		WeakReference weak_implementor_SetLocationProxyListener;
		/// <summary>
		/// The first add to any location event registers the implementor through
		/// SetLocationProxyListener.
		/// </summary>
		public event EventHandler<LocalyticsDidTriggerRegionsEventArgs> LocalyticsDidTriggerRegions {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.ILocationProxyListener, global::BrameFen.AndroidPatch.ILocationProxyListenerImplementor>(
						ref weak_implementor_SetLocationProxyListener,
						__CreateILocationProxyListenerImplementor,
						SetLocationProxyListener,
						(w) => w.LocalyticsDidTriggerRegionsHandler += value);
			}
			// Passes null to SetLocationProxyListener only once __IsEmpty is true for the location
			// implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.ILocationProxyListener, global::BrameFen.AndroidPatch.ILocationProxyListenerImplementor>(
						ref weak_implementor_SetLocationProxyListener,
						global::BrameFen.AndroidPatch.ILocationProxyListenerImplementor.__IsEmpty,
						(v) => SetLocationProxyListener (null),
						(w) => w.LocalyticsDidTriggerRegionsHandler -= value);
			}
		}

		public event EventHandler<LocalyticsDidUpdateLocationEventArgs> LocalyticsDidUpdateLocation {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.ILocationProxyListener, global::BrameFen.AndroidPatch.ILocationProxyListenerImplementor>(
						ref weak_implementor_SetLocationProxyListener,
						__CreateILocationProxyListenerImplementor,
						SetLocationProxyListener,
						(w) => w.LocalyticsDidUpdateLocationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.ILocationProxyListener, global::BrameFen.AndroidPatch.ILocationProxyListenerImplementor>(
						ref weak_implementor_SetLocationProxyListener,
						global::BrameFen.AndroidPatch.ILocationProxyListenerImplementor.__IsEmpty,
						(v) => SetLocationProxyListener (null),
						(w) => w.LocalyticsDidUpdateLocationHandler -= value);
			}
		}

		public event EventHandler<LocalyticsDidUpdateMonitoredGeofencesEventArgs> LocalyticsDidUpdateMonitoredGeofences {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.ILocationProxyListener, global::BrameFen.AndroidPatch.ILocationProxyListenerImplementor>(
						ref weak_implementor_SetLocationProxyListener,
						__CreateILocationProxyListenerImplementor,
						SetLocationProxyListener,
						(w) => w.LocalyticsDidUpdateMonitoredGeofencesHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.ILocationProxyListener, global::BrameFen.AndroidPatch.ILocationProxyListenerImplementor>(
						ref weak_implementor_SetLocationProxyListener,
						global::BrameFen.AndroidPatch.ILocationProxyListenerImplementor.__IsEmpty,
						(v) => SetLocationProxyListener (null),
						(w) => w.LocalyticsDidUpdateMonitoredGeofencesHandler -= value);
			}
		}

		/// <summary>
		/// Creator for the location implementor. It is called only when the weak field has no live
		/// target.
		/// </summary>
		ILocationProxyListenerImplementor __CreateILocationProxyListenerImplementor ()
		{
			return new ILocationProxyListenerImplementor (this);
		}

		/// <summary>
		/// Shared by the six messaging events and the two delegate properties. The last remove
		/// passes null to SetMessagingProxyListener. Any other messaging listener set directly
		/// through SetMessagingProxyListener is replaced by the implementor on the next add.
		/// </summary>
		WeakReference weak_implementor_SetMessagingProxyListener;
		/// <summary>
		/// One of six events sharing the messaging implementor with the delegate properties below.
		/// </summary>
		public event EventHandler LocalyticsDidDismissInAppMessage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						__CreateIMessagingProxyListenerImplementor,
						SetMessagingProxyListener,
						(w) => w.LocalyticsDidDismissInAppMessageHandler += value);
			}
			// The implementor's emptiness check is what decides whether this remove unregisters
			// the messaging listener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor.__IsEmpty,
						(v) => SetMessagingProxyListener (null),
						(w) => w.LocalyticsDidDismissInAppMessageHandler -= value);
			}
		}

		public event EventHandler LocalyticsDidDisplayInAppMessage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						__CreateIMessagingProxyListenerImplementor,
						SetMessagingProxyListener,
						(w) => w.LocalyticsDidDisplayInAppMessageHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor.__IsEmpty,
						(v) => SetMessagingProxyListener (null),
						(w) => w.LocalyticsDidDisplayInAppMessageHandler -= value);
			}
		}

		/// <summary>
		/// Uses EventHandler with event-specific arguments, added with += on the shared implementor
		/// like the other events.
		/// </summary>
		public event EventHandler<LocalyticsShouldShowPlacesPushNotificationEventArgs> LocalyticsShouldShowPlacesPushNotification {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						__CreateIMessagingProxyListenerImplementor,
						SetMessagingProxyListener,
						(w) => w.LocalyticsShouldShowPlacesPushNotificationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor.__IsEmpty,
						(v) => SetMessagingProxyListener (null),
						(w) => w.LocalyticsShouldShowPlacesPushNotificationHandler -= value);
			}
		}

		public event EventHandler<LocalyticsShouldShowPushNotificationEventArgs> LocalyticsShouldShowPushNotification {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						__CreateIMessagingProxyListenerImplementor,
						SetMessagingProxyListener,
						(w) => w.LocalyticsShouldShowPushNotificationHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor.__IsEmpty,
						(v) => SetMessagingProxyListener (null),
						(w) => w.LocalyticsShouldShowPushNotificationHandler -= value);
			}
		}

		public event EventHandler LocalyticsWillDismissInAppMessage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						__CreateIMessagingProxyListenerImplementor,
						SetMessagingProxyListener,
						(w) => w.LocalyticsWillDismissInAppMessageHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor.__IsEmpty,
						(v) => SetMessagingProxyListener (null),
						(w) => w.LocalyticsWillDismissInAppMessageHandler -= value);
			}
		}

		public event EventHandler LocalyticsWillDisplayInAppMessage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						__CreateIMessagingProxyListenerImplementor,
						SetMessagingProxyListener,
						(w) => w.LocalyticsWillDisplayInAppMessageHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor.__IsEmpty,
						(v) => SetMessagingProxyListener (null),
						(w) => w.LocalyticsWillDisplayInAppMessageHandler -= value);
			}
		}

		/// <summary>
		/// The delegate properties use the implementor the messaging events share, the one set as
		/// the messaging proxy listener, so their handlers and the events' are called together.
		/// </summary>
		IMessagingProxyListenerImplementor ImplMessagingProxyListener {
			get {
				// Returns null both before the first set or add and after the implementor has been
				// collected.
				return weak_implementor_SetMessagingProxyListener == null ? null : weak_implementor_SetMessagingProxyListener.Target as IMessagingProxyListenerImplementor;
			}
		}

		public MessagingProxyLocalyticsWillShowPlacesPushNotificationHandler LocalyticsWillShowPlacesPushNotification {
			get {
				// Reads from whichever messaging implementor is alive. If none is, the getter
				// returns null, not the last value set.
				var h = ImplMessagingProxyListener;
				return h == null ? null : h.LocalyticsWillShowPlacesPushNotificationHandler;

			}
			// As for the events, a set before any other creates the implementor and registers it.
			// Later sets replace only the handler on that same implementor while it is alive.
			set {
				// Assigns with =, so it replaces the handler and does not combine with it. Setting
				// null goes through this add path too. It clears the handler but never unregisters
				// the implementor, and it creates one if none is alive.
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						__CreateIMessagingProxyListenerImplementor,
						SetMessagingProxyListener,
						(w) => w.LocalyticsWillShowPlacesPushNotificationHandler = value);
			}
		}

		/// <summary>
		/// This follows the same pattern as LocalyticsWillShowPlacesPushNotification, on the same
		/// implementor.
		/// </summary>
		public MessagingProxyLocalyticsWillShowPushNotificationHandler LocalyticsWillShowPushNotification {
			// Same lookup as LocalyticsWillShowPlacesPushNotification, reading the other handler
			// field.
			get {
				var h = ImplMessagingProxyListener;
				return h == null ? null : h.LocalyticsWillShowPushNotificationHandler;

			}
			set {
				// Replaces only LocalyticsWillShowPushNotificationHandler. The six events'
				// handlers and the other property's handler on the implementor are left as they
				// are.
				global::Java.Interop.EventHelper.AddEventHandler<global::BrameFen.AndroidPatch.IMessagingProxyListener, global::BrameFen.AndroidPatch.IMessagingProxyListenerImplementor>(
						ref weak_implementor_SetMessagingProxyListener,
						__CreateIMessagingProxyListenerImplementor,
						SetMessagingProxyListener,
						(w) => w.LocalyticsWillShowPushNotificationHandler = value);
			}
		}

		/// <summary>
		/// Creates the implementor the messaging events and the delegate properties share.
		/// </summary>
		IMessagingProxyListenerImplementor __CreateIMessagingProxyListenerImplementor ()
		{
			// Each call makes a new implementor given this instance. AddEventHandler calls this
			// only when the shared weak field is empty or dead.
			return new IMessagingProxyListenerImplementor (this);
		}
	}
}
