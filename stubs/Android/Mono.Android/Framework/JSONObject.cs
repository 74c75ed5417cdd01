// Stand-in for Mono.Android's Org.Json.JSONObject: its text is the Java object's value in the VM.
using System;
using Android.Runtime;
using Stubs.Android.Jvm;

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public partial class JSONObject : Java.Lang.Object
    {
        public JSONObject() { }
        public JSONObject(string json) { Vm.Obj(Handle).Native = json; }
        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
