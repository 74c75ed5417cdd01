/*
 * Connects a Java location listener interface with the managed ILocationProxyListener in both
 * directions. ILocationProxyListenerInvoker wraps a Java object that implements the interface. It
 * caches a global class reference and one method ID per callback, then marshals lists of regions,
 * a region event object and an Android Location into JValue arguments for calls into Java. Its
 * static n_ methods go the other way, converting JNI handles into managed lists and peers before
 * calling the managed listener. ILocationProxyListenerImplementor is a Java-visible object that
 * turns each callback into a .NET EventHandler invocation with its own EventArgs type.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;

namespace BrameFen.AndroidPatch {

	/// <summary>
	/// DoNotGenerateAcw means this type only wraps existing Java objects and gets no Java class of
	/// its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/localytics/androidpatch/ILocationProxyListener", DoNotGenerateAcw=true)]
	internal class ILocationProxyListenerInvoker : global::Java.Lang.Object, global::BrameFen.AndroidPatch.ILocationProxyListener {

		/// <summary>
		/// Loaded once per type. Validate checks each handle against this interface class before
		/// wrapping it.
		/// </summary>
		static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("com/localytics/androidpatch/ILocationProxyListener");

		protected override IntPtr ThresholdClass {
			// This is the per-instance class reference, which becomes zero after Dispose.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILocationProxyListenerInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. All method IDs in this
		/// wrapper are looked up on it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the registered managed peer for the handle, or a new wrapper, honoring the given
		/// ownership transfer.
		/// </summary>
		public static global::BrameFen.AndroidPatch.ILocationProxyListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.ILocationProxyListener> (handle, transfer);
		}

		/// <summary>
		/// Called before the base constructor stores the handle, so a non-implementing object
		/// throws InvalidCastException and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.localytics.androidpatch.ILocationProxyListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference at most once, even if Dispose is called again,
			// because the field is zeroed after the delete.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILocationProxyListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is promoted to a global one and
			// released right away, keeping the local reference table small.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached native-callback delegate for the triggered-regions callback, created on first
		/// request.
		/// </summary>
		static Delegate cb_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_Handler ()
		{
			// CreateDelegate wraps the static n_ method so it can serve as a native callback entry
			// point; later requests reuse the cached delegate.
			if (cb_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_ == null)
				cb_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_LocalyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_);
			return cb_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_;
		}

		/// <summary>
		/// Java-side entry point. Both reference arguments belong to the Java caller, hence
		/// DoNotTransfer throughout.
		/// </summary>
		static void n_LocalyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::BrameFen.AndroidPatch.ILocationProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.ILocationProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives a managed IList view of the Java List, typed as Region elements.
			global::System.Collections.Generic.IList<global::BrameFen.Android.Region> p0 = global::Android.Runtime.JavaList<global::BrameFen.Android.Region>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Resolves the event object to its existing managed peer, or wraps it.
			global::BrameFen.AndroidPatch.LLRegionEvent p1 = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.LLRegionEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsDidTriggerRegions (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; zero means it has not been looked up on class_ref yet.
		/// </summary>
		IntPtr id_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_;
		public unsafe void LocalyticsDidTriggerRegions (global::System.Collections.Generic.IList<global::BrameFen.Android.Region> p0, global::BrameFen.AndroidPatch.LLRegionEvent p1)
		{
			if (id_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_ == IntPtr.Zero)
				id_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "localyticsDidTriggerRegions", "(Ljava/util/List;Lcom/localytics/androidpatch/LLRegionEvent;)V");
			// Only the list needs a fresh local reference. p1 is a Java object already and is
			// passed by its own handle, so only native_p0 is deleted after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::BrameFen.Android.Region>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_localyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_, __args);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached native-callback delegate for location updates, built lazily.
		/// </summary>
		static Delegate cb_localyticsDidUpdateLocation_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidUpdateLocation_Landroid_location_Location_Handler ()
		{
			if (cb_localyticsDidUpdateLocation_Landroid_location_Location_ == null)
				cb_localyticsDidUpdateLocation_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LocalyticsDidUpdateLocation_Landroid_location_Location_);
			return cb_localyticsDidUpdateLocation_Landroid_location_Location_;
		}

		/// <summary>
		/// Converts the incoming android.location.Location handle into its managed peer before
		/// forwarding.
		/// </summary>
		static void n_LocalyticsDidUpdateLocation_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::BrameFen.AndroidPatch.ILocationProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.ILocationProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsDidUpdateLocation (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for the location callback, filled on first use.
		/// </summary>
		IntPtr id_localyticsDidUpdateLocation_Landroid_location_Location_;
		public unsafe void LocalyticsDidUpdateLocation (global::Android.Locations.Location p0)
		{
			if (id_localyticsDidUpdateLocation_Landroid_location_Location_ == IntPtr.Zero)
				id_localyticsDidUpdateLocation_Landroid_location_Location_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "localyticsDidUpdateLocation", "(Landroid/location/Location;)V");
			JValue* __args = stackalloc JValue [1];
			// The JValue constructor takes the Location's existing handle and creates no new local
			// reference, so there is nothing to delete after the call.
			__args [0] = new JValue (p0);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_localyticsDidUpdateLocation_Landroid_location_Location_, __args);
		}

		/// <summary>
		/// Cached native-callback delegate for the geofence update, which receives two lists.
		/// </summary>
		static Delegate cb_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetLocalyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_Handler ()
		{
			if (cb_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_ == null)
				cb_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_LocalyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_);
			return cb_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_;
		}

		static void n_LocalyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::BrameFen.AndroidPatch.ILocationProxyListener __this = global::Java.Lang.Object.GetObject<global::BrameFen.AndroidPatch.ILocationProxyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each list is wrapped separately as CircularRegion elements; p0 and p1 keep the order
			// Java passed them in.
			global::System.Collections.Generic.IList<global::BrameFen.Android.CircularRegion> p0 = global::Android.Runtime.JavaList<global::BrameFen.Android.CircularRegion>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::BrameFen.Android.CircularRegion> p1 = global::Android.Runtime.JavaList<global::BrameFen.Android.CircularRegion>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.LocalyticsDidUpdateMonitoredGeofences (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for the geofence callback.
		/// </summary>
		IntPtr id_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_;
		public unsafe void LocalyticsDidUpdateMonitoredGeofences (global::System.Collections.Generic.IList<global::BrameFen.Android.CircularRegion> p0, global::System.Collections.Generic.IList<global::BrameFen.Android.CircularRegion> p1)
		{
			if (id_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_ == IntPtr.Zero)
				id_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "localyticsDidUpdateMonitoredGeofences", "(Ljava/util/List;Ljava/util/List;)V");
			// Each list conversion creates its own local reference. Both are deleted once
			// CallVoidMethod returns, so repeated calls do not accumulate references.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::BrameFen.Android.CircularRegion>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::BrameFen.Android.CircularRegion>.ToLocalJniHandle (p1);
			// Two argument slots in signature order: first list, then second list.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_localyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_, __args);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
		}

	}

	public partial class LocalyticsDidTriggerRegionsEventArgs : global::System.EventArgs {

		/// <summary>
		/// Stores the region list and the region event exactly as delivered by the callback.
		/// </summary>
		public LocalyticsDidTriggerRegionsEventArgs (global::System.Collections.Generic.IList<global::BrameFen.Android.Region> p0, global::BrameFen.AndroidPatch.LLRegionEvent p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::System.Collections.Generic.IList<global::BrameFen.Android.Region> p0;
		global::BrameFen.AndroidPatch.LLRegionEvent p1;
	}

	public partial class LocalyticsDidUpdateLocationEventArgs : global::System.EventArgs {

		/// <summary>
		/// Wraps the single Location passed to the location-update callback.
		/// </summary>
		public LocalyticsDidUpdateLocationEventArgs (global::Android.Locations.Location p0)
		{
			this.p0 = p0;
		}

		global::Android.Locations.Location p0;
	}

	public partial class LocalyticsDidUpdateMonitoredGeofencesEventArgs : global::System.EventArgs {

		/// <summary>
		/// Keeps both CircularRegion lists in the order they were passed, without copying them.
		/// </summary>
		public LocalyticsDidUpdateMonitoredGeofencesEventArgs (global::System.Collections.Generic.IList<global::BrameFen.Android.CircularRegion> p0, global::System.Collections.Generic.IList<global::BrameFen.Android.CircularRegion> p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::System.Collections.Generic.IList<global::BrameFen.Android.CircularRegion> p0;
		global::System.Collections.Generic.IList<global::BrameFen.Android.CircularRegion> p1;
	}

	/// <summary>
	/// The mono/-prefixed name gives this managed class a Java counterpart, so Java code can
	/// register it as the location listener.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/localytics/androidpatch/ILocationProxyListenerImplementor")]
	internal sealed class ILocationProxyListenerImplementor : global::Java.Lang.Object, global::BrameFen.AndroidPatch.ILocationProxyListener {
		/// <summary>
		/// Becomes the sender argument of every handler invocation.
		/// </summary>
		object sender;
		/// <summary>
		/// Public delegate fields, not events; subscribers combine and remove handlers on the
		/// fields directly.
		/// </summary>
		public System.EventHandler<LocalyticsDidTriggerRegionsEventArgs> LocalyticsDidTriggerRegionsHandler;
		public System.EventHandler<LocalyticsDidUpdateLocationEventArgs> LocalyticsDidUpdateLocationHandler;
		public System.EventHandler<LocalyticsDidUpdateMonitoredGeofencesEventArgs> LocalyticsDidUpdateMonitoredGeofencesHandler;
		/// <summary>
		/// StartCreateInstance creates the Java object with its no-argument constructor and passes
		/// its local reference to the base. FinishCreateInstance must follow on Handle to complete
		/// construction before sender is stored.
		/// </summary>
		public ILocationProxyListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/localytics/androidpatch/ILocationProxyListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void LocalyticsDidTriggerRegions (global::System.Collections.Generic.IList<global::BrameFen.Android.Region> p0, global::BrameFen.AndroidPatch.LLRegionEvent p1)
		{
			// Copying the delegate to a local avoids invoking null if the field is cleared after
			// the check.
			var __h = LocalyticsDidTriggerRegionsHandler;
			if (__h != null)
				__h (sender, new LocalyticsDidTriggerRegionsEventArgs (p0, p1));
		}

		public void LocalyticsDidUpdateLocation (global::Android.Locations.Location p0)
		{
			// Reads the handler once, then raises it with the Location wrapped in its EventArgs.
			var __h = LocalyticsDidUpdateLocationHandler;
			if (__h != null)
				__h (sender, new LocalyticsDidUpdateLocationEventArgs (p0));
		}

		public void LocalyticsDidUpdateMonitoredGeofences (global::System.Collections.Generic.IList<global::BrameFen.Android.CircularRegion> p0, global::System.Collections.Generic.IList<global::BrameFen.Android.CircularRegion> p1)
		{
			// Reads the handler once and raises it with both region lists when one is attached.
			var __h = LocalyticsDidUpdateMonitoredGeofencesHandler;
			if (__h != null)
				__h (sender, new LocalyticsDidUpdateMonitoredGeofencesEventArgs (p0, p1));
		}

		internal static bool __IsEmpty (ILocationProxyListenerImplementor value)
		{
			// True only when none of the three handler fields holds a delegate; one attached
			// handler makes it false.
			return value.LocalyticsDidTriggerRegionsHandler == null && value.LocalyticsDidUpdateLocationHandler == null && value.LocalyticsDidUpdateMonitoredGeofencesHandler == null;
		}

	}
}
