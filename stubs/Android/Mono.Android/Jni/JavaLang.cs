// Stand-in for the Java class library under Mono.Android (java.lang, java.util, org.json): the
// classes of the managed Java VM that every binding leans on.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Stubs.Android.Jvm
{
    static partial class JavaSide
    {
        internal static void DefineAll()
        {
            DefineLang();
            DefineLinkedIn();
            DefineLocalytics();
        }
        static partial void DefineLinkedIn();
        static partial void DefineLocalytics();

        static object Str(object s) => Vm.ToJava((string)s);
        internal static string Text(object v) => (v as JObject)?.Native as string;

        static void DefineLang()
        {
            // Boxed values print by .NET rules, so true shows as "True" and 1.0 as "1", where Java
            // prints "true" and "1.0"; other objects show the handle in hex, not Java's hash code.
            Vm.Define("java/lang/Object", null)
                .Def("toString()Ljava/lang/String;", (s, a) => Str(s.Native is string || s.Native is ValueType
                    ? Convert.ToString(s.Native, CultureInfo.InvariantCulture) : s.Class.Name.Replace('/', '.') + "@" + s.Handle.ToString("x")))
                .Def("equals(Ljava/lang/Object;)Z", (s, a) => JavaEquality.Instance.Equals(s, a[0]))
                .Def("hashCode()I", (s, a) => JavaEquality.Instance.GetHashCode(s));
            foreach (var n in new[] { "String", "Boolean", "Integer", "Long", "Float", "Double", "Class" }) Vm.Define("java/lang/" + n);
            Vm.Define("java/lang/Throwable")
                .Def("<init>(Ljava/lang/String;)V", (s, a) => s.Native = Text(a[0]))
                .Def("getMessage()Ljava/lang/String;", (s, a) => Str(s.Native))
                .Def("toString()Ljava/lang/String;", (s, a) => Str(s.Class.Name.Replace('/', '.') + (s.Native == null ? "" : ": " + s.Native)));
            Vm.Define("java/lang/Exception", "java/lang/Throwable");
            Vm.Define("java/lang/Error", "java/lang/Throwable");
            foreach (var n in new[] { "NoClassDefFoundError", "NoSuchMethodError", "NoSuchFieldError" }) Vm.Define("java/lang/" + n, "java/lang/Error");
            Vm.Define("java/lang/Enum")
                .Def("name()Ljava/lang/String;", (s, a) => Str(s.Get("name")))
                .Def("toString()Ljava/lang/String;", (s, a) => Str(s.Get("name")))
                .Def("ordinal()I", (s, a) => s.Get("ordinal"));
            Vm.Define("java/util/List", null).IsInterface = true;
            Vm.Define("java/util/Map", null).IsInterface = true;
            Vm.Define("java/util/ArrayList", "java/lang/Object", "java/util/List").Def("size()I", (s, a) => s.List.Count);
            Vm.Define("java/util/HashMap", "java/lang/Object", "java/util/Map").Def("size()I", (s, a) => s.Map.Count);
            Vm.Define("org/json/JSONObject").Def("toString()Ljava/lang/String;", (s, a) => Str(s.Native as string ?? "{}"));
        }

        // A Java enum: a constant per name, values() and valueOf(String).
        internal static JClass Enum(string name, params string[] constants)
        {
            var c = Vm.Define(name, "java/lang/Enum");
            var all = new List<object>();
            foreach (var n in constants)
            {
                var o = new JObject(c);
                o.Set("name", n);
                o.Set("ordinal", all.Count);
                all.Add(o);
                c.Const(n, o);
            }
            c.Static("values()[L" + name + ";", (s, a) => Vm.New("[L" + name + ";", new List<object>(all)));
            // An unknown or null name throws java.lang.Exception with IllegalArgumentException in
            // its message, not that exception class itself.
            c.Static("valueOf(Ljava/lang/String;)L" + name + ";", (s, a) => all.Find(o => (string)((JObject)o).Get("name") == Text(a[0]))
                ?? throw new Java.Lang.Exception("java.lang.IllegalArgumentException: " + Text(a[0])));
            return c;
        }
    }
}
