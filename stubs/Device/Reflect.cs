// Part of the device: calls into the app and the stand-ins by member name, as Android calls an
// activity's or fragment's protected lifecycle methods.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Stubs.Device
{
    static class Reflect
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Calls the method of that name whose parameters take the arguments; null when there is none.
        public static object Call(object target, string name, params object[] args)
        {
            if (target == null) return null;
            var m = target.GetType().GetMethods(All).Where(x => x.Name == name && Fits(x, args))
                .OrderByDescending(x => Depth(x.DeclaringType)).FirstOrDefault();
            if (m == null) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
        }

        public static bool Has(object target, string name) => target != null && target.GetType().GetMethods(All).Any(x => x.Name == name);

        static int Depth(Type t) { int d = 0; for (; t != null; t = t.BaseType) d++; return d; }

        static bool Fits(MethodInfo m, object[] args)
        {
            var ps = m.GetParameters();
            if (ps.Length != args.Length) return false;
            for (int i = 0; i < ps.Length; i++)
                if (args[i] == null ? ps[i].ParameterType.IsValueType : !ps[i].ParameterType.IsInstanceOfType(args[i])) return false;
            return true;
        }

        public static object Get(object target, string name)
        {
            if (target == null) return null;
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(target);
                var f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(target);
            }
            return null;
        }

        public static bool Set(object target, string name, object value)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null && p.SetMethod != null) { p.SetValue(target, value); return true; }
                var f = t.GetField(name, All | BindingFlags.DeclaredOnly) ?? t.GetField("<" + name + ">k__BackingField", All | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(target, value); return true; }
            }
            return false;
        }

        // An Android class the way Android makes it: its default constructor, else the peer constructor.
        public static object Create(Type type)
        {
            var ctor = type.GetConstructor(All, null, Type.EmptyTypes, null);
            if (ctor != null) return Invoke(ctor, new object[0]);
            var peer = type.GetConstructor(All, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null)
                ?? throw new MissingMethodException(type.FullName + " has no constructor Android can call");
            return Invoke(peer, new object[] { JNIEnv.StartCreateInstance(type, "()V"), JniHandleOwnership.TransferLocalRef });
        }

        static object Invoke(ConstructorInfo c, object[] args)
        {
            try { return c.Invoke(args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
        }
    }
}
