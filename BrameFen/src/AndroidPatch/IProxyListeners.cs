/*
 * Declares two managed listener interfaces that mirror Java interfaces. The first has callbacks
 * for a tagged event and for session opening and closing. The second has callbacks for triggered
 * regions, location updates and monitored geofence updates. Each method's Register attribute gives
 * the Java method name, its JNI signature and the handler, on an invoker type, that routes Java
 * calls into a managed implementation.
 */
using System;
using System.Collections.Generic;
using Android.Locations;
using Android.Runtime;
using BrameFen.Android;

namespace BrameFen.AndroidPatch
{
    [global::Android.Runtime.RegisterAttribute("com/localytics/androidpatch/IAnalyticsProxyListener", "", "BrameFen.AndroidPatch.IAnalyticsProxyListenerInvoker")]
    public interface IAnalyticsProxyListener : IJavaObject, IDisposable
    {
        /// <summary>
        /// The signature takes a String, a Map and a long. They surface here as a string, a
        /// string-to-string dictionary and a long.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("localyticsDidTagEvent", "(Ljava/lang/String;Ljava/util/Map;J)V", "GetLocalyticsDidTagEvent_Ljava_lang_String_Ljava_util_Map_JHandler:BrameFen.AndroidPatch.IAnalyticsProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
        void LocalyticsDidTagEvent(string p0, IDictionary<string, string> p1, long p2);

        /// <summary>
        /// ZZZ is three Java booleans and V means no return value; the will-open callback below has
        /// the same shape.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("localyticsSessionDidOpen", "(ZZZ)V", "GetLocalyticsSessionDidOpen_ZZZHandler:BrameFen.AndroidPatch.IAnalyticsProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
        void LocalyticsSessionDidOpen(bool p0, bool p1, bool p2);

        [global::Android.Runtime.RegisterAttribute("localyticsSessionWillClose", "()V", "GetLocalyticsSessionWillCloseHandler:BrameFen.AndroidPatch.IAnalyticsProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
        void LocalyticsSessionWillClose();

        [global::Android.Runtime.RegisterAttribute("localyticsSessionWillOpen", "(ZZZ)V", "GetLocalyticsSessionWillOpen_ZZZHandler:BrameFen.AndroidPatch.IAnalyticsProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
        void LocalyticsSessionWillOpen(bool p0, bool p1, bool p2);
    } // IAnalyticsProxyListener


    [global::Android.Runtime.RegisterAttribute("com/localytics/androidpatch/ILocationProxyListener", "", "BrameFen.AndroidPatch.ILocationProxyListenerInvoker")]
    public interface ILocationProxyListener : IJavaObject, IDisposable
    {
        /// <summary>
        /// A Java List of regions arrives as an IList of managed Region wrappers, followed by an
        /// LLRegionEvent.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("localyticsDidTriggerRegions", "(Ljava/util/List;Lcom/localytics/androidpatch/LLRegionEvent;)V", "GetLocalyticsDidTriggerRegions_Ljava_util_List_Lcom_localytics_androidpatch_LLRegionEvent_Handler:BrameFen.AndroidPatch.ILocationProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
        void LocalyticsDidTriggerRegions(IList<global::BrameFen.Android.Region> p0, global::BrameFen.AndroidPatch.LLRegionEvent p1);

        /// <summary>
        /// The location is passed as the platform's Location type.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("localyticsDidUpdateLocation", "(Landroid/location/Location;)V", "GetLocalyticsDidUpdateLocation_Landroid_location_Location_Handler:BrameFen.AndroidPatch.ILocationProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
        void LocalyticsDidUpdateLocation(global::Android.Locations.Location p0);

        /// <summary>
        /// Two lists of circular regions, in the order the Java signature gives them.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("localyticsDidUpdateMonitoredGeofences", "(Ljava/util/List;Ljava/util/List;)V", "GetLocalyticsDidUpdateMonitoredGeofences_Ljava_util_List_Ljava_util_List_Handler:BrameFen.AndroidPatch.ILocationProxyListenerInvoker, LocalyticsBindingXamarinAndroid")]
        void LocalyticsDidUpdateMonitoredGeofences(IList<global::BrameFen.Android.CircularRegion> p0, IList<global::BrameFen.Android.CircularRegion> p1);
    } // ILocationProxyListener
}
