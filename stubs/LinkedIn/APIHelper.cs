// Stand-in for the LinkedIn SDK binding's APIHelper (com.linkedin.platform.APIHelper): requests go to the SDK's Java side.
using System;
using Android.Content;
using Android.Runtime;
using Com.Linkedin.Platform.Listeners;
using Stubs.Android.Jvm;

namespace Com.Linkedin.Platform
{
    [Register("com/linkedin/platform/APIHelper", DoNotGenerateAcw = true)]
    public class APIHelper : Java.Lang.Object
    {
        protected APIHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static APIHelper GetInstance(Context context)
            => GetObject<APIHelper>(Vm.Handle(Vm.CallStatic("com/linkedin/platform/APIHelper", "getInstance(Landroid/content/Context;)Lcom/linkedin/platform/APIHelper;", context)), JniHandleOwnership.TransferLocalRef);

        public virtual void GetRequest(Context context, string url, IApiListener apiListener)
            => Vm.Call(Vm.Obj(Handle), "getRequest(Landroid/content/Context;Ljava/lang/String;Lcom/linkedin/platform/listeners/ApiListener;)V", Vm.ToJava(context), Vm.ToJava(url), Vm.ToJava(apiListener));
    }
}
