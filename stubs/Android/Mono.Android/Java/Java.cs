// Stand-in for Mono.Android (Java.Lang, Java.Util, Java.Util.Regex, Java.Interop): the Java class
// library types the app names beside Object and the exceptions.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject { }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public override string ToString() => value;
    }

    public partial class Object
    {
        public Class Class => new Class(GetType());
        public static implicit operator Object(Object[] value) => value == null ? null : new Array(value);
    }

    // A Java array passed where an object is taken.
    public sealed class Array : Object
    {
        internal Array(Object[] items) { Items = items; }
        public Object[] Items { get; }
    }

    public sealed class Class : Object
    {
        internal Class(Type type) { Type = type; }
        internal Type Type { get; }
        public string SimpleName => Type.Name;
    }

    public class ClassLoader : Object { }

    public class IllegalStateException : Exception
    {
        public IllegalStateException(string message) : base(message) { }
    }

    public static class Math
    {
        public static int Abs(int i) => System.Math.Abs(i);
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        /// <summary>
        /// The language is dropped; only Country is kept.
        /// </summary>
        public Locale(string language, string country) { Country = country; }
        public string Country { get; }
    }
}

namespace Java.Util.Regex
{
    public sealed class Pattern : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;
        /// <summary>
        /// The pattern is read with .NET regex syntax, and a bad one throws ArgumentException, not
        /// Java's PatternSyntaxException.
        /// </summary>
        Pattern(string regex) { this.regex = new System.Text.RegularExpressions.Regex("^(?:" + regex + ")$"); }
        public static Pattern Compile(string regex) => new Pattern(regex);
        /// <summary>
        /// Null input matches as the empty string here, where Java throws NullPointerException.
        /// </summary>
        public Matcher Matcher(string input) => new Matcher(regex.IsMatch(input ?? ""));
    }

    public sealed class Matcher : Java.Lang.Object
    {
        readonly bool matches;
        internal Matcher(bool matches) { this.matches = matches; }
        public bool Matches() => matches;
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportFieldAttribute : Attribute
    {
        public ExportFieldAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}
