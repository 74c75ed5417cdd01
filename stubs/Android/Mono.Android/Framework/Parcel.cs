// Stand-in for Mono.Android's Android.OS.Parcel and ParcelableWriteFlags, as the bindings' signatures name them.
using System;
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Parcel", DoNotGenerateAcw = true)]
    public sealed partial class Parcel : Java.Lang.Object
    {
        internal Parcel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Flags]
    public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }
}
