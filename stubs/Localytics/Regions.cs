// Stand-in for the Localytics SDK binding's Region and CircularRegion (com.localytics.android): wrappers of the SDK's Java regions.
using System;
using Android.OS;
using Android.Runtime;
using Stubs.Android.Jvm;

namespace BrameFen.Android
{
    [Register("com/localytics/android/Region", DoNotGenerateAcw = true)]
    public abstract class Region : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref => JNIEnv.FindClass("com/localytics/android/Region", ref java_class_handle);

        protected Region(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual int DescribeContents() => (int)Vm.Call(Vm.Obj(Handle), "describeContents()I");
        public virtual void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
            => Vm.Call(Vm.Obj(Handle), "writeToParcel(Landroid/os/Parcel;I)V", Vm.ToJava(dest), (int)flags);
    }

    [Register("com/localytics/android/CircularRegion", DoNotGenerateAcw = true)]
    public class CircularRegion : Region
    {
        protected CircularRegion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
