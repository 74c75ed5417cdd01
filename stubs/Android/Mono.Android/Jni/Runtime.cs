// Stand-in for Mono.Android (Android.Runtime): the attributes, handle types and helpers the
// generated Java bindings use.
using System;
using System.Runtime.InteropServices;
using Stubs.Android.Jvm;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;
        public JValue(bool value) : this() { z = value; }
        public JValue(sbyte value) : this() { b = value; }
        public JValue(char value) : this() { c = value; }
        public JValue(short value) : this() { s = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// The delegate comes back unchanged, so an exception thrown in it is not caught and handed
        /// to Java as Mono.Android's wrapper does.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
            => instance as TResult ?? (instance == null ? null : Java.Lang.Object.GetObject<TResult>(instance.Handle, JniHandleOwnership.DoNotTransfer));
    }

    public class JavaList<T>
    {
        /// <summary>
        /// Copies the elements into a new List&lt;T&gt;, where Mono.Android returns a
        /// JavaList&lt;T&gt; over the Java list, so changes made here never reach Java.
        /// </summary>
        public static System.Collections.Generic.IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : Vm.Obj(handle).List.ConvertAll(e => (T)Vm.ToManaged(e, typeof(T)));
        public static IntPtr ToLocalJniHandle(System.Collections.Generic.IList<T> items) => Vm.Handle(Vm.ToJava(items));
    }

    public class JavaDictionary
    {
        /// <summary>
        /// Gives a Hashtable copy, where Mono.Android returns a JavaDictionary over the Java map,
        /// so changes made here never reach it.
        /// </summary>
        public static System.Collections.IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero) return null;
            var d = new System.Collections.Hashtable();
            foreach (var e in Vm.Obj(handle).Map) d[Vm.ToManaged(e.Key, typeof(object))] = Vm.ToManaged(e.Value, typeof(object));
            return d;
        }
        public static IntPtr ToLocalJniHandle(System.Collections.IDictionary items) => Vm.Handle(Vm.ToJava(items));
    }

    public class JavaDictionary<K, V>
    {
        /// <summary>
        /// Likewise a Dictionary copy, not a live view of the Java map.
        /// </summary>
        public static System.Collections.Generic.IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero) return null;
            var d = new System.Collections.Generic.Dictionary<K, V>();
            foreach (var e in Vm.Obj(handle).Map) d[(K)Vm.ToManaged(e.Key, typeof(K))] = (V)Vm.ToManaged(e.Value, typeof(V));
            return d;
        }
        public static IntPtr ToLocalJniHandle(System.Collections.Generic.IDictionary<K, V> items) => Vm.Handle(Vm.ToJava(items));
    }
}

namespace Java.Interop
{
    using Android.Runtime;

    public static class TypeManager
    {
        internal static readonly System.Collections.Generic.List<(string Package, Converter<string, Type> Lookup)> Packages = new();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (Packages) for (int i = 0; i < packages.Length; i++) Packages.Add((packages[i], lookups[i]));
        }

        // Entries are "javaName:ManagedName" in ordinal order of the Java name; nesting '/' becomes '+'.
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            int lo = 0, hi = mappings.Length - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2, colon = mappings[mid].IndexOf(':');
                int cmp = string.CompareOrdinal(mappings[mid].Substring(0, colon), javaType);
                if (cmp == 0) return mappings[mid].Substring(colon + 1).Replace('/', '+');
                if (cmp < 0) lo = mid + 1; else hi = mid - 1;
            }
            return null;
        }
    }

    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null) return;
            remove(impl);
            if (!empty(impl)) return;
            unsetListener(impl);
            implementor = null;
            impl.Dispose();
        }
    }
}
