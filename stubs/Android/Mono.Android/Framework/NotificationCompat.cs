// Stand-in for Xamarin.Android.Support.Compat's NotificationCompat (more members live in other partial files).
using System;
using Android.Runtime;

namespace Android.Support.V4.App
{
    [Register("android/support/v4/app/NotificationCompat", DoNotGenerateAcw = true)]
    public partial class NotificationCompat : Java.Lang.Object
    {
        protected NotificationCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register("android/support/v4/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
        public partial class Builder : Java.Lang.Object
        {
            /// <summary>
            /// The context is ignored here; the real builder keeps it.
            /// </summary>
            public Builder(Android.Content.Context context) { }
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }
    }
}
