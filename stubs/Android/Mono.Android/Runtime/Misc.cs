// Stand-in for Mono.Android: Android.Runtime extras (linker and environment hooks), Android.Manifest and
// Android.Resource constants, Android.Provider settings, the geocoder (no service: no results),
// and Org.Json lookups on JSONObject.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e) { Exception = e; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        // Called by the device with an exception the app's code let through; true when a handler took it.
        public static bool RaiseThrowable(Exception e)
        {
            var args = new RaiseThrowableEventArgs(e);
            UnhandledExceptionRaiser?.Invoke(null, args);
            return args.Handled;
        }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION", GetAccounts = "android.permission.GET_ACCOUNTS";
        }
    }

    public static class Resource
    {
        public static class Id { public const int Home = 16908332; }
        public static class String { public const int Cancel = 17039360, Ok = 17039370; }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";
            // The phone's values by name; the device may replace them.
            public static readonly Dictionary<string, string> Values = new Dictionary<string, string> { [AndroidId] = "5e1c0a7d92b3f468" };
            /// <summary>
            /// The resolver is ignored and values come only from Values, where Android queries the
            /// settings provider through the resolver.
            /// </summary>
            public static string GetString(ContentResolver resolver, string name) => Values.TryGetValue(name, out var v) ? v : null;
        }
    }
}

namespace Android.Locations
{
    public class Address : Java.Lang.Object
    {
        public string AdminArea, CountryName, FeatureName, Locality, PostalCode, SubAdminArea, SubLocality, SubThoroughfare, Thoroughfare;
        public double Latitude, Longitude;
        public List<string> AddressLines { get; } = new List<string>();
        /// <summary>
        /// A negative index throws ArgumentOutOfRangeException here, where Android throws
        /// IllegalArgumentException; an index past the end gives null in both.
        /// </summary>
        public string GetAddressLine(int index) => index < AddressLines.Count ? AddressLines[index] : null;
    }

    public class LocationManager : Java.Lang.Object { }

    // The phone has no geocoding service: every lookup answers an empty list.
    public sealed class Geocoder : Java.Lang.Object
    {
        public Geocoder(Context context) { }
        public Task<IList<Address>> GetFromLocationAsync(double latitude, double longitude, int maxResults) => Task.FromResult<IList<Address>>(new List<Address>());
        public Task<IList<Address>> GetFromLocationNameAsync(string locationName, int maxResults) => Task.FromResult<IList<Address>>(new List<Address>());
    }
}

namespace Org.Json
{
    public partial class JSONObject
    {
        JObject Json => JObject.Parse(Stubs.Android.Jvm.Vm.Obj(Handle).Native as string ?? "{}");
        public bool Has(string name) => Json.ContainsKey(name);
        public Java.Lang.Object Get(string name)
        {
            var t = Json[name] ?? throw new JSONException("No value for " + name);
            switch (t.Type)
            {
                case JTokenType.Object: return new JSONObject(t.ToString(Formatting.None));
                case JTokenType.String: return (string)t;
                // Every integer comes back as a long, where Android's org.json gives an Integer
                // when the value fits in an int.
                case JTokenType.Integer: return (long)t;
                case JTokenType.Float: return (double)t;
                case JTokenType.Boolean: return (bool)t;
                // Arrays and JSON null come back as their JSON text, where org.json gives a
                // JSONArray and JSONObject.NULL.
                default: return t.ToString(Formatting.None);
            }
        }
    }

    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string message) : base(message) { }
    }
}
