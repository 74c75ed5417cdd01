// Stand-in for the LinkedIn SDK binding's LIApiError (com.linkedin.platform.errors.LIApiError, a Java exception).
using System;
using Android.Runtime;

namespace Com.Linkedin.Platform.Errors
{
    [Register("com/linkedin/platform/errors/LIApiError", DoNotGenerateAcw = true)]
    public class LIApiError : Java.Lang.Exception
    {
        protected LIApiError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
