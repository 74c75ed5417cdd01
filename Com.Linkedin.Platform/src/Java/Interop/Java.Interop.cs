/*
 * Registers a resolver with TypeManager that turns Java class names in the com/android/volley
 * package into managed types, using a lazily built table of "javaName:managedName" entries.
 */
using System;

using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_com_android_volley_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{ "com/android/volley" },
					new Converter<String, System.Type> [] { lookup_com_android_volley_package });
		}

		static Converter<String, Type> packageLookup;

		static Type Lookup (string[] mappings, string javaType)
		{
			string class_name = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java class with no table entry yields null instead of a type.
			if (class_name == null)
				return null;
			return Type.GetType (class_name);
		}

		static Type lookup_com_android_volley_package (string klass)
		{
			if (package_com_android_volley_mappings == null) {
				// Cache$Entry is the nested Java class Cache.Entry, bound to the managed
				// CacheEntry.
				package_com_android_volley_mappings = new string [] { 
					"com/android/volley/Cache$Entry:Com.Android.Volley.CacheEntry"
				};
			}
			return Lookup (package_com_android_volley_mappings, klass);
		}
	}
}
