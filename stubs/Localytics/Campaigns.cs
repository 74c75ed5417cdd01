// Stand-in for the Localytics SDK binding's campaign classes (com.localytics.android Campaign,
// PushCampaign, PlacesCampaign, InboxCampaign): wrappers of the SDK's Java campaigns.
using System;
using Android.OS;
using Android.Runtime;
using Stubs.Android.Jvm;

namespace BrameFen.Android
{
    [Register("com/localytics/android/Campaign", DoNotGenerateAcw = true)]
    public abstract class Campaign : Java.Lang.Object
    {
        protected Campaign(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual int DescribeContents() => (int)Vm.Call(Vm.Obj(Handle), "describeContents()I");
        public virtual void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
            => Vm.Call(Vm.Obj(Handle), "writeToParcel(Landroid/os/Parcel;I)V", Vm.ToJava(dest), (int)flags);
    }

    [Register("com/localytics/android/PushCampaign", DoNotGenerateAcw = true)]
    public class PushCampaign : Campaign
    {
        protected PushCampaign(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Message => JNIEnv.GetString(Vm.Handle(Vm.Call(Vm.Obj(Handle), "getMessage()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
    }

    [Register("com/localytics/android/PlacesCampaign", DoNotGenerateAcw = true)]
    public class PlacesCampaign : Campaign
    {
        protected PlacesCampaign(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/localytics/android/InboxCampaign", DoNotGenerateAcw = true)]
    public class InboxCampaign : Campaign
    {
        protected InboxCampaign(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
