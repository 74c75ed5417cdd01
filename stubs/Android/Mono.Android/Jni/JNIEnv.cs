// Stand-in for Mono.Android's Android.Runtime.JNIEnv: the JNI calls of the generated bindings,
// answered by the managed Java VM (Vm.cs).
using System;
using Stubs.Android.Jvm;

namespace Android.Runtime
{
    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname) => Vm.Find(classname).Handle;
        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
            => cachedJniClassHandle != IntPtr.Zero ? cachedJniClassHandle : (cachedJniClassHandle = FindClass(classname));
        public static IntPtr FindClass(Type type) => Vm.ClassOf(type).Handle;

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Vm.Lookup(kls, name + signature, false);
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => Vm.Lookup(kls, name + signature, true);
        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => Vm.Lookup(kls, name + ":" + signature, false);
        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => Vm.Lookup(kls, name + ":" + signature, true);

        public static IntPtr GetStaticObjectField(IntPtr kls, IntPtr fieldID) => Vm.Handle(Vm.Member(fieldID).Value);
        public static IntPtr GetObjectField(IntPtr obj, IntPtr fieldID) => Vm.Handle(Vm.Obj(obj).Get(Vm.Member(fieldID).Key));
        public static void SetField(IntPtr obj, IntPtr fieldID, IntPtr val) => Vm.Obj(obj).Set(Vm.Member(fieldID).Key, Vm.Obj(val));

        static object Call(IntPtr obj, IntPtr kls, IntPtr mid, JValue* args)
        {
            var m = Vm.Member(mid);
            return Vm.Invoke(Vm.Obj(obj), m, Vm.Args(m.Sig, args), kls == IntPtr.Zero ? null : Vm.Cls(kls));
        }
        static object CallStatic(IntPtr mid, JValue* args) { var m = Vm.Member(mid); return Vm.Invoke(null, m, Vm.Args(m.Sig, args), null); }

        public static void CallVoidMethod(IntPtr obj, IntPtr mid) => Call(obj, IntPtr.Zero, mid, null);
        public static void CallVoidMethod(IntPtr obj, IntPtr mid, JValue* args) => Call(obj, IntPtr.Zero, mid, args);
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr mid) => Vm.Handle(Call(obj, IntPtr.Zero, mid, null));
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr mid, JValue* args) => Vm.Handle(Call(obj, IntPtr.Zero, mid, args));
        public static bool CallBooleanMethod(IntPtr obj, IntPtr mid) => (bool)Call(obj, IntPtr.Zero, mid, null);
        public static bool CallBooleanMethod(IntPtr obj, IntPtr mid, JValue* args) => (bool)Call(obj, IntPtr.Zero, mid, args);
        public static int CallIntMethod(IntPtr obj, IntPtr mid) => (int)Call(obj, IntPtr.Zero, mid, null);
        public static int CallIntMethod(IntPtr obj, IntPtr mid, JValue* args) => (int)Call(obj, IntPtr.Zero, mid, args);
        public static long CallLongMethod(IntPtr obj, IntPtr mid) => (long)Call(obj, IntPtr.Zero, mid, null);

        public static void CallNonvirtualVoidMethod(IntPtr obj, IntPtr kls, IntPtr mid) => Call(obj, kls, mid, null);
        public static void CallNonvirtualVoidMethod(IntPtr obj, IntPtr kls, IntPtr mid, JValue* args) => Call(obj, kls, mid, args);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr obj, IntPtr kls, IntPtr mid) => Vm.Handle(Call(obj, kls, mid, null));
        public static IntPtr CallNonvirtualObjectMethod(IntPtr obj, IntPtr kls, IntPtr mid, JValue* args) => Vm.Handle(Call(obj, kls, mid, args));
        public static bool CallNonvirtualBooleanMethod(IntPtr obj, IntPtr kls, IntPtr mid) => (bool)Call(obj, kls, mid, null);
        public static int CallNonvirtualIntMethod(IntPtr obj, IntPtr kls, IntPtr mid) => (int)Call(obj, kls, mid, null);

        /// <summary>
        /// Every static call ignores the class handle and lets the method id alone pick the method,
        /// where JNI calls the method on the given class.
        /// </summary>
        public static void CallStaticVoidMethod(IntPtr kls, IntPtr mid) => CallStatic(mid, null);
        public static void CallStaticVoidMethod(IntPtr kls, IntPtr mid, JValue* args) => CallStatic(mid, args);
        public static IntPtr CallStaticObjectMethod(IntPtr kls, IntPtr mid) => Vm.Handle(CallStatic(mid, null));
        public static IntPtr CallStaticObjectMethod(IntPtr kls, IntPtr mid, JValue* args) => Vm.Handle(CallStatic(mid, args));
        public static bool CallStaticBooleanMethod(IntPtr kls, IntPtr mid) => (bool)CallStatic(mid, null);

        /// <summary>
        /// The transfer argument is ignored, so no reference is released here as Mono.Android does
        /// for a transferred one.
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => value == IntPtr.Zero ? null : (string)Vm.Obj(value).Native;
        public static IntPtr NewString(string text) => Vm.Handle(Vm.ToJava(text));
        /// <summary>
        /// Gives the object's own handle, not a fresh local reference as JNI would.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        // One handle per Java object for its whole life: references are not counted.
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static bool IsSameObject(IntPtr ref1, IntPtr ref2) => ref1 == ref2;

        /// <summary>
        /// A zero handle gives false here, whereas JNI counts a null object as an instance of every
        /// class.
        /// </summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => obj != IntPtr.Zero && Vm.Obj(obj).Class.Is(Vm.Cls(clazz));
        public static IntPtr GetObjectClass(IntPtr jobject) => Vm.Obj(jobject).Class.Handle;
        public static string GetClassNameFromInstance(IntPtr jobject) => Vm.Obj(jobject).Class.Name.Replace('/', '.');

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters)
            => Vm.Find(jniClassName).Create().Handle;
        public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] constructorParameters)
            => Vm.ClassOf(type).Create().Handle;
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
            => Vm.Cls(jclass).Create().Handle;

        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters)
            => Vm.Init(Vm.Obj(instance), Vm.Obj(instance).Class, "<init>" + signature, constructorParameters);
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
            => Vm.Init(Vm.Obj(instance), Vm.Cls(jclass), Vm.Member(constructorId).Key, constructorParameters);

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero) return null;
            var items = Vm.Obj(array_ptr).List;
            var r = Array.CreateInstance(element_type, items.Count);
            for (int i = 0; i < items.Count; i++) r.SetValue(Vm.ToManaged(items[i], element_type), i);
            return r;
        }

        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : Vm.NewArray(typeof(T), array);

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var items = Vm.Obj(src).List;
            for (int i = 0; i < dest.Length && i < items.Count; i++) dest[i] = (T)Vm.ToManaged(items[i], typeof(T));
        }
    }
}
