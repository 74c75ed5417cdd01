/*
 * Binds an abstract Java campaign class that carries web-view attributes, plus a concrete invoker
 * that wraps instances whose exact managed type is unknown. Managed code can read or replace the
 * Java field holding the attribute map directly, or call the Java getter. The n_ callback also
 * lets a managed subclass answer that getter when Java calls it. Class, field and method IDs are
 * each looked up once and kept in static fields.
 */
using System;
using Android.Runtime;

namespace BrameFen.Android
{
    /// <java-name>com/localytics/android/WebViewCampaign</java-name>
    [global::Android.Runtime.RegisterAttribute("com/localytics/android/WebViewCampaign", DoNotGenerateAcw = true)]
    public abstract class WebViewCampaign : global::BrameFen.Android.Campaign
    {
        /// <summary>
        /// Reads and writes the Java field itself, bypassing any Java getter or setter.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("mWebViewAttributes")]
        protected global::System.Collections.IDictionary MWebViewAttributes
        {
            get
            {
                if (mWebViewAttributes_jfieldId == IntPtr.Zero)
                    mWebViewAttributes_jfieldId = JNIEnv.GetFieldID(class_ref, "mWebViewAttributes", "Ljava/util/Map;");
                // TransferLocalRef hands the local reference from GetObjectField to the returned
                // dictionary wrapper, so this getter does not delete it itself.
                return global::Android.Runtime.JavaDictionary.FromJniHandle(JNIEnv.GetObjectField(this.Handle, mWebViewAttributes_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (mWebViewAttributes_jfieldId == IntPtr.Zero)
                    mWebViewAttributes_jfieldId = JNIEnv.GetFieldID(class_ref, "mWebViewAttributes", "Ljava/util/Map;");
                // The value becomes a new local reference, which the finally block deletes even if
                // SetField throws. The Java field keeps its own reference to the map.
                IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, mWebViewAttributes_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        static IntPtr mWebViewAttributes_jfieldId;

        internal static IntPtr java_class_handle;
        /// <summary>
        /// FindClass fills java_class_handle on the first call and returns the cached handle
        /// afterwards.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/localytics/android/WebViewCampaign", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(WebViewCampaign); }
        }

        protected WebViewCampaign(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

#pragma warning disable 0649
        /// <summary>
        /// Once made, the delegate is kept alive by this static field, and the same one is returned
        /// on every later request.
        /// </summary>
        static Delegate cb_getWebViewAttributes;
#pragma warning restore 0649
        static Delegate GetGetWebViewAttributesHandler()
        {
            if (cb_getWebViewAttributes == null)
                cb_getWebViewAttributes = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetWebViewAttributes));
            return cb_getWebViewAttributes;
        }

        /// <summary>Gets the WebViewAttributes native method.</summary>
        static IntPtr n_GetWebViewAttributes(IntPtr jnienv, IntPtr native__this)
        {
            // Java calls this when getWebViewAttributes runs on an object whose managed type
            // overrides the property. The wrapper is fetched without taking ownership of the Java
            // reference, and the returned dictionary becomes a new local reference handed back to
            // Java.
            global::BrameFen.Android.WebViewCampaign __this = global::Java.Lang.Object.GetObject<global::BrameFen.Android.WebViewCampaign>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(__this.WebViewAttributes);
        }

        static IntPtr id_getWebViewAttributes;
        protected virtual global::System.Collections.Generic.IDictionary<string, string> WebViewAttributes
        {
            [global::Android.Runtime.RegisterAttribute("getWebViewAttributes", "()Ljava/util/Map;", "GetGetWebViewAttributesHandler")]
            get
            {
                if (id_getWebViewAttributes == IntPtr.Zero)
                    id_getWebViewAttributes = JNIEnv.GetMethodID(class_ref, "getWebViewAttributes", "()Ljava/util/Map;");
                // When the object's exact type equals ThresholdType, a normal virtual call is
                // made. For a managed subclass, the call is made nonvirtually against
                // ThresholdClass. That way base.WebViewAttributes inside an override runs the Java
                // implementation instead of looping back into the override. That branch looks up
                // its method ID on every call.
                if (((object)this).GetType() == ThresholdType)
                    return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getWebViewAttributes), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getWebViewAttributes", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
        }
    }

    /// <java-name>com/localytics/android/WebViewCampaign</java-name>
    [global::Android.Runtime.RegisterAttribute("com/localytics/android/WebViewCampaign",
                                               DoNotGenerateAcw = true)]
    internal class WebViewCampaignInvoker : global::BrameFen.Android.WebViewCampaign
    {
        static IntPtr id_describeContents;
        static IntPtr id_writeToParcel_Landroid_os_Parcel_I;

        public WebViewCampaignInvoker(IntPtr handle,
                                      JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Returning the invoker's own type makes GetType() equal ThresholdType, so inherited
        /// members such as WebViewAttributes take the virtual branch for invoker instances.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(WebViewCampaignInvoker); }
        }

        [global::Android.Runtime.RegisterAttribute("describeContents", "()I",
                                                   "GetDescribeContentsHandler")]
        public override int DescribeContents()
        {
            // Looked up on WebViewCampaign's class reference and cached apart from RegionInvoker's
            // fields of the same name.
            if (id_describeContents == IntPtr.Zero)
            {
                id_describeContents = JNIEnv.GetMethodID(WebViewCampaign.class_ref,
                                                         "describeContents", "()I");
            }
            return JNIEnv.CallIntMethod(Handle, id_describeContents);
        }

        [global::Android.Runtime.RegisterAttribute("writeToParcel",
                                                   "(Landroid/os/Parcel;I)V",
                                                   "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public override unsafe void WriteToParcel(global::Android.OS.Parcel dest,
                                                  [global::Android.Runtime.
                                                      GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
        {
            if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
            {
                id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID(WebViewCampaign.class_ref, "writeToParcel",
                                                                           "(Landroid/os/Parcel;I)V");
            }
            // Arguments in JNI order: the Parcel, then the flags as an int.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(dest);
            __args[1] = new JValue((int)flags);
            JNIEnv.CallVoidMethod(Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
        }
    }
}
