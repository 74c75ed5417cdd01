/*
 * Gives Java Region objects a concrete managed wrapper whose two overrides call the matching Java
 * methods through JNI. Each method ID is looked up on first use against Region's class reference
 * and kept in a static field, so later calls skip the lookup.
 */
using System;
using Android.Runtime;

namespace BrameFen.Android
{
    /// <java-name>com/localytics/android/Region</java-name>
    [global::Android.Runtime.RegisterAttribute("com/localytics/android/Region",
                                               DoNotGenerateAcw = true)]
    internal class RegionInvoker : global::BrameFen.Android.Region
    {
        static IntPtr id_describeContents;
        static IntPtr id_writeToParcel_Landroid_os_Parcel_I;

        public RegionInvoker(IntPtr handle,
                             JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(RegionInvoker); }
        }

        [global::Android.Runtime.RegisterAttribute("describeContents", "()I", "GetDescribeContentsHandler")]
        public override int DescribeContents()
        {
            // A zero ID means it has not been looked up yet. If two threads race here, both store
            // the same ID, so the result does not change.
            if (id_describeContents == IntPtr.Zero)
            {
                id_describeContents = JNIEnv.GetMethodID(Region.class_ref, "describeContents", "()I");
            }
            return JNIEnv.CallIntMethod(Handle, id_describeContents);
        }

        [global::Android.Runtime.RegisterAttribute("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public override unsafe void WriteToParcel(global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
        {
            if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
            {
                id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID(Region.class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
            }
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(dest);
            __args[1] = new JValue((int)flags);
            JNIEnv.CallVoidMethod(Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
        }
    }
}
