// Stand-in for Mono.Android's Android.OS.Bundle (more members live in other partial files).
using System;
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public partial class Bundle : Java.Lang.Object
    {
        public Bundle() { }
        protected Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
