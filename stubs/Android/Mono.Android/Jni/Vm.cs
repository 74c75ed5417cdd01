// Stand-in for the Java VM under Mono.Android: a small managed VM. Handles (never zero, never
// reused) stand for objects, classes and member ids; the Java side of the SDKs are classes
// defined in C# (JavaSide); calls on managed peers go through the binding's connector handlers.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Stubs.Android.Jvm
{
    public delegate object JBody(JObject self, object[] args);

    public class JObject
    {
        public JClass Class;
        public readonly IntPtr Handle;
        // string, boxed primitive, List<object> (array or list) or Dictionary<object, object> (map)
        public object Native;
        public IJavaObject Peer;
        internal WeakReference<IJavaObject> Wrapper;
        internal bool Fresh;
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        public JObject(JClass cls, object native = null) { Class = cls; Native = native; Handle = Vm.Register(this); }
        public object Get(string key) { lock (fields) return fields.TryGetValue(key, out var v) ? v : null; }
        public object Set(string key, object value) { lock (fields) fields[key] = value; return null; }
        public List<object> List => (List<object>)Native;
        public Dictionary<object, object> Map => (Dictionary<object, object>)Native;
    }

    public class JMember
    {
        public IntPtr Id;
        public JClass Owner;
        public string Key, Sig;
        public bool Static;
        public JBody Body;
        public object Value;
        public char Ret => Key.Contains(':') ? Sig[0] : Sig[Sig.IndexOf(')') + 1];
    }

    public class JClass : JObject
    {
        public readonly string Name;
        public JClass Super;
        public JClass[] Interfaces = new JClass[0];
        public bool IsInterface;
        public Type Managed;
        public Func<JClass, JObject> New;
        internal readonly Dictionary<string, JMember> Members = new Dictionary<string, JMember>();

        public JClass(string name) : base(null) { Name = name; }

        // key: "name(args)ret" for a method, "name:type" for a field; a null body answers Java's default
        public JClass Def(string key, JBody body = null, bool isStatic = false, object value = null)
        {
            int cut = key.IndexOfAny(new[] { '(', ':' });
            var m = new JMember { Owner = this, Key = key, Sig = key.Substring(key[cut] == ':' ? cut + 1 : cut), Static = isStatic, Body = body, Value = value };
            m.Id = Vm.Register(m);
            Members[key] = m;
            return this;
        }
        public JClass Static(string key, JBody body) => Def(key, body, true);
        public JClass Const(string name, object value) => Def(name + ":L" + Name + ";", null, true, value);

        internal JMember Find(string key)
        {
            if (Members.TryGetValue(key, out var m)) return m;
            if ((m = Super?.Find(key)) != null) return m;
            foreach (var i in Interfaces) if ((m = i.Find(key)) != null) return m;
            return null;
        }
        public bool Is(JClass c) => this == c || (Super != null && Super.Is(c)) || Interfaces.Any(i => i.Is(c));

        public JObject Create(bool fresh = true)
        {
            JObject o = null;
            for (var c = this; c != null && o == null; c = c.Super) if (c.New != null) o = c.New(this);
            o ??= new JObject(this);
            o.Fresh = fresh;
            return o;
        }
    }

    public static partial class Vm
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> handles = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, JClass> classes = new Dictionary<string, JClass>();
        static readonly Dictionary<Type, JClass> byType = new Dictionary<Type, JClass>();
        static readonly Dictionary<string, List<Type>> registered = new Dictionary<string, List<Type>>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static readonly ConcurrentDictionary<(Type, string), JBody> handlers = new ConcurrentDictionary<(Type, string), JBody>();
        static long next = 0x10000;

        static Vm() { JavaSide.DefineAll(); }

        internal static IntPtr Register(object o)
        {
            lock (gate) { var h = (IntPtr)(next += 8); handles[h] = o; return h; }
        }

        public static object Get(IntPtr h)
        {
            if (h == IntPtr.Zero) return null;
            lock (gate) if (handles.TryGetValue(h, out var o)) return o;
            throw new ArgumentException("not a JNI handle: 0x" + h.ToString("x"));
        }
        public static JObject Obj(IntPtr h) => (JObject)Get(h);
        public static JClass Cls(IntPtr h) => (JClass)Get(h);
        public static JMember Member(IntPtr h) => (JMember)Get(h);
        public static IntPtr Handle(object v) => v == null ? IntPtr.Zero : ((JObject)v).Handle;

        public static JClass Define(string name, string super = "java/lang/Object", params string[] interfaces)
        {
            var c = new JClass(name) { Super = super == null ? null : Find(super), Interfaces = interfaces.Select(Find).ToArray() };
            lock (gate) classes[name] = c;
            return c;
        }

        public static JClass Find(string name)
        {
            lock (gate) if (classes.TryGetValue(name, out var c)) return c;
            // Any name starting with '[' becomes a class on demand, whatever its element type,
            // with java/lang/Object as super and no interfaces. In Java, arrays also implement
            // Cloneable and java.io.Serializable, and an unknown element class makes FindClass
            // fail.
            if (name.StartsWith("[")) return Define(name);
            var types = Registered(name);
            if (types.Count == 0) throw new Java.Lang.NoClassDefFoundError(name);
            return FromManaged(name, types.FirstOrDefault(t => t.IsInterface) ?? types.FirstOrDefault(t => !t.Name.EndsWith("Invoker")) ?? types[0]);
        }

        // A Java class for a bound managed type that no Java-side stand-in defines, or for a managed
        // subclass or implementor (its callable wrapper: calls reach the managed peer).
        static JClass FromManaged(string name, Type t)
        {
            var r = t.GetCustomAttribute<RegisterAttribute>(false);
            var c = new JClass(name) { Managed = r != null && r.DoNotGenerateAcw ? null : t, IsInterface = t.IsInterface };
            lock (gate)
            {
                if (classes.TryGetValue(name, out var known)) return known;
                classes[name] = c;
            }
            if (!t.IsInterface) c.Super = t.BaseType == null ? null : ClassOf(t.BaseType);
            c.Interfaces = t.GetInterfaces().Where(i => i.GetCustomAttribute<RegisterAttribute>(false) != null).Select(ClassOf).ToArray();
            if (t.IsInterface)
                foreach (var m in t.GetMethods())
                    if (RegisterOf(m) is RegisterAttribute a && a.Signature != null) c.Def(a.Name + a.Signature);
            return c;
        }

        public static JClass ClassOf(Type t)
        {
            lock (gate) if (byType.TryGetValue(t, out var known)) return known;
            var r = t.GetCustomAttribute<RegisterAttribute>(false);
            var c = r != null ? Find(r.Name) : FromManaged("crc/" + t.FullName.Replace('.', '/').Replace('+', '$'), t);
            lock (gate) byType[t] = c;
            return c;
        }

        static List<Type> Registered(string name)
        {
            var fresh = new List<Assembly>();
            lock (gate)
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                    if (scanned.Add(a) && (a == typeof(Vm).Assembly || a.GetReferencedAssemblies().Any(n => n.Name == "Stubs.Android")))
                        fresh.Add(a);
            foreach (var a in fresh)
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                lock (gate)
                    foreach (var t in types)
                        if (t.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r)
                        {
                            if (!registered.TryGetValue(r.Name, out var l)) registered[r.Name] = l = new List<Type>();
                            l.Add(t);
                        }
                a.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(null, null);
            }
            lock (gate) return registered.TryGetValue(name, out var found) ? found : new List<Type>();
        }

        static Type ManagedType(string name)
        {
            (string Package, Converter<string, Type> Lookup)[] packages;
            Registered(name);
            lock (Java.Interop.TypeManager.Packages) packages = Java.Interop.TypeManager.Packages.ToArray();
            int cut = name.LastIndexOf('/');
            foreach (var p in packages)
                if (cut > 0 && p.Package == name.Substring(0, cut) && p.Lookup(name) is Type t) return t;
            return Registered(name).FirstOrDefault(t => !t.IsInterface && !t.Name.EndsWith("Invoker"));
        }

        public static IntPtr Lookup(IntPtr kls, string key, bool isStatic)
        {
            var c = Cls(kls);
            var m = c.Find(key);
            if (m == null || m.Static != isStatic)
                throw key.Contains(':') ? new Java.Lang.NoSuchFieldError(c.Name + "." + key) : new Java.Lang.NoSuchMethodError(c.Name + "." + key);
            return m.Id;
        }

        // Virtual call unless `from` is given (CallNonvirtual*: that class's own code, never a managed override).
        public static object Invoke(JObject self, JMember m, object[] args, JClass from)
        {
            if (m.Static) return m.Body != null ? m.Body(null, args) : Default(m.Ret);
            // Java code calling a method on null gets a NullPointerException. Here the call throws
            // Java.Lang.Error instead, whose message only names that exception, so handlers
            // catching NullPointerException do not see it.
            if (self == null) throw new Java.Lang.Error("java.lang.NullPointerException: " + m.Key);
            bool managed = from == null;
            for (var c = from ?? self.Class; c != null; c = c.Super)
            {
                if (managed && c.Managed != null && self.Peer != null)
                {
                    managed = false;
                    var h = Handler(self.Peer.GetType(), m.Key);
                    if (h != null) return h(self, args);
                }
                if (c.Members.TryGetValue(m.Key, out var impl) && impl.Body != null) return impl.Body(self, args);
            }
            // A method that no class on the chain implements answers its return type's default
            // (false, zero or null), where the Java VM throws AbstractMethodError.
            return Default(m.Ret);
        }

        // Java-side helpers: a virtual call by key with Java values, and a static call with managed values.
        public static object Call(JObject self, string key, params object[] args)
            => self == null ? null : Invoke(self, Member(Lookup(self.Class.Handle, key, false)), args, null);
        public static object CallStatic(string cls, string key, params object[] args)
            => Invoke(null, Member(Lookup(Find(cls).Handle, key, true)), args.Select(a => a is string || a is IJavaObject || a is IEnumerable ? ToJava(a) : a).ToArray(), null);

        internal static void Init(JObject o, JClass from, string key, JValue[] args)
        {
            for (var c = from; c != null; c = c.Super)
                if (c.Members.TryGetValue(key, out var m) && m.Body != null)
                {
                    unsafe { fixed (JValue* p = args) m.Body(o, Args(m.Sig, p)); }
                    return;
                }
        }

        static readonly ConcurrentDictionary<string, char[]> paramCache = new ConcurrentDictionary<string, char[]>();
        static char[] Params(string sig) => paramCache.GetOrAdd(sig, s =>
        {
            var r = new List<char>();
            for (int i = 1; s[i] != ')'; i++)
            {
                bool array = false;
                while (s[i] == '[') { array = true; i++; }
                if (s[i] == 'L') i = s.IndexOf(';', i);
                r.Add(array || s[i] == ';' ? 'L' : s[i]);
            }
            return r.ToArray();
        });

        public static unsafe object[] Args(string sig, JValue* a)
        {
            var ps = Params(sig);
            var r = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                r[i] = ps[i] switch
                {
                    'Z' => a[i].z, 'B' => a[i].b, 'C' => a[i].c, 'S' => a[i].s, 'I' => a[i].i,
                    'J' => a[i].j, 'F' => a[i].f, 'D' => a[i].d, _ => Get(a[i].l)
                };
            return r;
        }

        static object Default(char t) => t switch
        {
            'Z' => false, 'B' => (sbyte)0, 'C' => '\0', 'S' => (short)0, 'I' => 0, 'J' => 0L, 'F' => 0f, 'D' => 0d, _ => null
        };

        static RegisterAttribute RegisterOf(MethodInfo m)
            => m.GetCustomAttribute<RegisterAttribute>(false)
               ?? (m.IsSpecialName && m.Name.StartsWith("get_") ? m.DeclaringType.GetProperty(m.Name.Substring(4), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)?.GetCustomAttribute<RegisterAttribute>(false) : null);

        static bool IsBound(Type t) => t.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == true;

        // How a Java call of `key` reaches a managed peer of type t: the connector's handler (the
        // binding's n_* method), or the managed method itself when no connector names one.
        static JBody Handler(Type t, string key) => handlers.GetOrAdd((t, key), k =>
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var i in t.GetInterfaces())
                foreach (var mi in i.GetMethods())
                    if (RegisterOf(mi) is RegisterAttribute a && a.Name + a.Signature == key)
                        return Connector(a.Connector, i, mi);
            for (var b = t.BaseType; b != null; b = b.BaseType)
                foreach (var mi in b.GetMethods(all | BindingFlags.DeclaredOnly))
                    if (mi.IsVirtual && RegisterOf(mi) is RegisterAttribute a && a.Name + a.Signature == key)
                    {
                        var ov = t.GetMethod(mi.Name, all, null, mi.GetParameters().Select(p => p.ParameterType).ToArray(), null);
                        return ov != null && ov.DeclaringType != b && !IsBound(ov.DeclaringType) ? Connector(a.Connector, b, mi) : null;
                    }
            return null;
        });

        static JBody Connector(string connector, Type declaring, MethodInfo target)
        {
            var parts = (connector ?? "").Split(':', 2);
            var type = parts.Length > 1 ? Type.GetType(parts[1], false) : declaring;
            var getter = parts[0].Length == 0 ? null : type?.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (getter == null)
                return (self, args) => ToJava(Unwrap(() => target.Invoke(self.Peer, args.Select((a, i) => a is JObject ? ToManaged(a, target.GetParameters()[i].ParameterType) : a).ToArray())));
            return (self, args) =>
            {
                var d = (Delegate)getter.Invoke(null, null);
                var ps = d.Method.GetParameters();
                var a = new object[args.Length + 2];
                a[0] = (IntPtr)1;
                a[1] = self.Handle;
                for (int i = 0; i < args.Length; i++)
                    a[i + 2] = ps[i + 2].ParameterType == typeof(IntPtr) ? Handle(args[i]) : Convert.ChangeType(args[i], ps[i + 2].ParameterType);
                var r = Unwrap(() => d.DynamicInvoke(a));
                return r is IntPtr h ? Get(h) : r;
            };
        }

        static object Unwrap(Func<object> f)
        {
            try { return f(); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        internal static void Bind(IJavaObject peer, IntPtr h)
        {
            var o = Obj(h);
            lock (gate)
            {
                if (o.Fresh) { o.Peer = peer; o.Fresh = false; }
                else if (o.Peer == null) o.Wrapper = new WeakReference<IJavaObject>(peer);
            }
        }

        internal static void Unbind(IJavaObject peer, IntPtr h)
        {
            var o = Obj(h);
            lock (gate)
            {
                if (o.Peer == peer) o.Peer = null;
                if (o.Wrapper != null && o.Wrapper.TryGetTarget(out var w) && w == peer) o.Wrapper = null;
            }
        }

        // Java.Lang.Object.GetObject<T>: the object's managed peer, else a wrapper of the most
        // derived bound type (or the interface's invoker).
        public static object Wrap(IntPtr h, Type t)
        {
            if (h == IntPtr.Zero) return null;
            var o = Obj(h);
            lock (gate)
            {
                if (o.Peer != null && t.IsInstanceOfType(o.Peer)) return o.Peer;
                if (o.Wrapper != null && o.Wrapper.TryGetTarget(out var w) && t.IsInstanceOfType(w)) return w;
            }
            Type type = null;
            for (var c = o.Class; c != null && type == null; c = c.Super)
                if (ManagedType(c.Name) is Type m && t.IsAssignableFrom(m)) type = m;
            type ??= t;
            if (type.IsInterface || type.IsAbstract)
            {
                var invoker = type.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
                type = (string.IsNullOrEmpty(invoker) ? null : type.Assembly.GetType(invoker)) ?? type.Assembly.GetType(type.FullName + "Invoker")
                    ?? throw new InvalidCastException("no invoker for " + type.FullName);
            }
            return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { h, JniHandleOwnership.DoNotTransfer }, null);
        }

        public static JObject New(string cls, object native = null) => new JObject(Find(cls), native);

        // Managed value to Java value: strings, boxed primitives, lists and maps become Java objects.
        public static JObject ToJava(object v)
        {
            switch (v)
            {
                case null: return null;
                case JObject j: return j;
                case IJavaObject o: return o.Handle == IntPtr.Zero ? null : Obj(o.Handle);
                case string s: return New("java/lang/String", s);
                case bool _: return New("java/lang/Boolean", v);
                case int _: return New("java/lang/Integer", v);
                case long _: return New("java/lang/Long", v);
                case float _: return New("java/lang/Float", v);
                case double _: return New("java/lang/Double", v);
                case IDictionary d:
                    var map = new Dictionary<object, object>(JavaEquality.Instance);
                    foreach (DictionaryEntry e in d) map[ToJava(e.Key)] = ToJava(e.Value);
                    return New("java/util/HashMap", map);
                case IEnumerable e when v.GetType().GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>)):
                    var gmap = new Dictionary<object, object>(JavaEquality.Instance);
                    foreach (var kv in e) gmap[ToJava(kv.GetType().GetProperty("Key").GetValue(kv))] = ToJava(kv.GetType().GetProperty("Value").GetValue(kv));
                    return New("java/util/HashMap", gmap);
                case IEnumerable e:
                    return New("java/util/ArrayList", e.Cast<object>().Select(x => (object)ToJava(x)).ToList());
            }
            throw new ArgumentException("no Java value for " + v.GetType());
        }

        public static object ToManaged(object v, Type t)
        {
            if (!(v is JObject o)) return v;
            if (typeof(IJavaObject).IsAssignableFrom(t)) return Wrap(o.Handle, t);
            if (o.Native is string || o.Native is ValueType) return t == typeof(object) ? o.Native : Convert.ChangeType(o.Native, t);
            return Wrap(o.Handle, typeof(Java.Lang.Object));
        }

        public static IntPtr NewArray(Type element, Array items)
            => New("[L" + ClassOf(element).Name + ";", items.Cast<object>().Select(x => (object)ToJava(x)).ToList()).Handle;

        public static string JavaToString(JObject o) => (string)((JObject)Call(o, "toString()Ljava/lang/String;"))?.Native;
    }

    // Java's equals for map keys: strings and boxed values by value, other objects by identity.
    sealed class JavaEquality : IEqualityComparer<object>
    {
        public static readonly JavaEquality Instance = new JavaEquality();
        /// <summary>
        /// Keys other than strings and boxed values compare by reference, lists and maps included,
        /// and no Java-side equals or hashCode ever runs. Java's HashMap calls the key's own equals
        /// and hashCode, so two lists with equal contents match there.
        /// </summary>
        static object Key(object o) => o is JObject j && (j.Native is string || j.Native is ValueType) ? j.Native : o;
        public new bool Equals(object a, object b) => object.Equals(Key(a), Key(b));
        public int GetHashCode(object o) => Key(o)?.GetHashCode() ?? 0;
    }
}
