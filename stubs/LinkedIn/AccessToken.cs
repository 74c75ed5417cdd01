// Stand-in for the LinkedIn SDK binding's AccessToken (com.linkedin.platform.AccessToken): a wrapper of the Java token.
using System;
using Android.Runtime;

namespace Com.Linkedin.Platform
{
    [Register("com/linkedin/platform/AccessToken", DoNotGenerateAcw = true)]
    public class AccessToken : Java.Lang.Object
    {
        protected AccessToken(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
