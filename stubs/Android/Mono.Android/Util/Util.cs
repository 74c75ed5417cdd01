// Stand-in for Mono.Android (Android.Util): log to standard error, sparse arrays, display metrics,
// dimension conversion, the e-mail pattern and the attribute set views are built with.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Util.Regex;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject { }

    public static class Log
    {
        /// <summary>
        /// Every call returns 0 here, whereas Android's Log returns the number of bytes written.
        /// </summary>
        static int Write(string level, string tag, string msg) { Console.Error.WriteLine($"{level}/{tag}: {msg}"); return 0; }
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
    }

    public static class Patterns
    {
        public static readonly Pattern EmailAddress = Pattern.Compile(
            "[a-zA-Z0-9+._%\\-]{1,256}\\@[a-zA-Z0-9][a-zA-Z0-9\\-]{0,64}(\\.[a-zA-Z0-9][a-zA-Z0-9\\-]{0,25})+");
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Fixed at 2 in this stub rather than taken from the device's screen.
        /// </summary>
        public float Density = 2f;
    }

    public enum ComplexUnitType { Dip = 1 }

    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
            => unit == ComplexUnitType.Dip ? value * metrics.Density : value;
    }

    public class SparseArray<E> : Java.Lang.Object
    {
        readonly SortedList<int, E> items = new SortedList<int, E>();
        public E Get(int key) => items.TryGetValue(key, out var v) ? v : default;
        public void Put(int key, E value) => items[key] = value;
        public void Remove(int key) => items.Remove(key);
    }

    public class SparseBooleanArray : Java.Lang.Object
    {
        readonly SortedList<int, bool> items = new SortedList<int, bool>();
        public bool Get(int key, bool valueIfKeyNotFound) => items.TryGetValue(key, out var v) ? v : valueIfKeyNotFound;
        public void Put(int key, bool value) => items[key] = value;
        public void Delete(int key) => items.Remove(key);
        public void Clear() => items.Clear();
        public int Size() => items.Count;
        public int KeyAt(int index) => items.Keys[index];
    }
}
