// Stand-in for Mono.Android's Java.Lang.Object, Enum, Throwable and Exception: managed peers and
// wrappers of objects of the managed Java VM (Vm.cs).
using System;
using Android.Runtime;
using Stubs.Android.Jvm;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IDisposable
    {
        IntPtr handle;
        int hash;

        // A managed object made in C# gets a Java peer of its own class; Java calls reach it.
        public Object()
        {
            SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(handle, "()V");
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero) SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;
        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass("java/lang/Object");
        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            hash = value.GetHashCode();
            Vm.Bind(this, value);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => (T)Vm.Wrap(handle, typeof(T));
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => (T)Vm.Wrap(handle, typeof(T));

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        /// <summary>
        /// Only the peer binding is dropped and no Java reference is deleted, unlike Mono.Android,
        /// which releases the object's global reference.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (handle == IntPtr.Zero) return;
            Vm.Unbind(this, handle);
            handle = IntPtr.Zero;
        }

        public override string ToString() => handle == IntPtr.Zero ? GetType().FullName : Vm.JavaToString(Vm.Obj(handle));
        public override bool Equals(object obj) => obj is IJavaObject o && handle != IntPtr.Zero ? o.Handle == handle : ReferenceEquals(this, obj);
        public override int GetHashCode() => hash != 0 ? hash : base.GetHashCode();

        static Object Box(object v) => GetObject<Object>(Vm.Handle(Vm.ToJava(v)), JniHandleOwnership.TransferLocalRef);
        public static implicit operator Object(int value) => Box(value);
        public static implicit operator Object(long value) => Box(value);
        public static implicit operator Object(bool value) => Box(value);
        public static implicit operator Object(double value) => Box(value);
        public static implicit operator Object(string value) => value == null ? null : Box(value);
        public static explicit operator string(Object value) => value?.ToString();
        public static explicit operator int(Object value) => Convert.ToInt32(Vm.Obj(value.Handle).Native);
        public static explicit operator long(Object value) => Convert.ToInt64(Vm.Obj(value.Handle).Native);
        public static explicit operator bool(Object value) => Convert.ToBoolean(Vm.Obj(value.Handle).Native);
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract partial class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    // A Java throwable is also a managed exception, as in Mono.Android; Message reads Java's getMessage().
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable : System.Exception, IJavaObject
    {
        IntPtr handle;

        public Throwable() : this((string)null) { }
        public Throwable(string message) : base(message)
        {
            handle = JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/String;)V");
            Vm.Bind(this, handle);
            Vm.Obj(handle).Native = message;
        }
        protected Throwable(IntPtr javaReference, JniHandleOwnership transfer)
        {
            handle = javaReference;
            if (handle != IntPtr.Zero) Vm.Bind(this, handle);
        }

        public IntPtr Handle => handle;
        public override string Message => handle == IntPtr.Zero ? base.Message : Vm.Obj(handle).Native as string;
        public void Dispose() { if (handle != IntPtr.Zero) Vm.Unbind(this, handle); handle = IntPtr.Zero; }
        public override string ToString() => handle == IntPtr.Zero ? base.ToString() : Vm.JavaToString(Vm.Obj(handle));
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public partial class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        protected Exception(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/lang/Error", DoNotGenerateAcw = true)]
    public partial class Error : Throwable
    {
        public Error(string message) : base(message) { }
        protected Error(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/lang/NoClassDefFoundError", DoNotGenerateAcw = true)]
    public class NoClassDefFoundError : Error { public NoClassDefFoundError(string message) : base(message) { } }
    [Register("java/lang/NoSuchMethodError", DoNotGenerateAcw = true)]
    public class NoSuchMethodError : Error { public NoSuchMethodError(string message) : base(message) { } }
    [Register("java/lang/NoSuchFieldError", DoNotGenerateAcw = true)]
    public class NoSuchFieldError : Error { public NoSuchFieldError(string message) : base(message) { } }
}
