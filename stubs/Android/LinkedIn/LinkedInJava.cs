// Stand-in for the Java side of the LinkedIn Mobile SDK (com.linkedin.platform): session manager,
// session, access token, scope and permissions, error codes and errors, API response and API
// helper, as classes of the managed Java VM. Sign-in answers with the LinkedIn account the device
// holds; with none the user is taken to have cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Stubs.Android.Jvm
{
    static partial class JavaSide
    {
        const string P = "com/linkedin/platform/";

        internal static JClass Interface(string name, params string[] methods)
        {
            var c = Vm.Define(name, null);
            c.IsInterface = true;
            foreach (var m in methods) c.Def(m);
            return c;
        }

        static JObject Make(string cls, params (string, object)[] fields)
        {
            var o = Vm.New(cls);
            foreach (var (k, v) in fields) o.Set(k, v);
            return o;
        }

        static string Lower(string constant) => constant.ToLowerInvariant().Replace('_', ' ');

        static partial void DefineLinkedIn()
        {
            Interface(P + "LISession", "getAccessToken()L" + P + "AccessToken;", "isValid()Z");
            Interface(P + "listeners/AuthListener", "onAuthError(L" + P + "errors/LIAuthError;)V", "onAuthSuccess()V");
            Interface(P + "listeners/ApiListener", "onApiError(L" + P + "errors/LIApiError;)V", "onApiSuccess(L" + P + "listeners/ApiResponse;)V");

            Vm.Define(P + "AccessToken")
                .Def("getValue()Ljava/lang/String;", (s, a) => Str(s.Get("value")))
                .Def("isExpired()Z", (s, a) => (long)s.Get("expiresOn") < DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());

            Vm.Define(P + "LISessionImpl", "java/lang/Object", P + "LISession")
                .Def("getAccessToken()L" + P + "AccessToken;", (s, a) => s.Get("token"))
                .Def("isValid()Z", (s, a) => s.Get("token") is JObject t && !(bool)Vm.Call(t, "isExpired()Z"));

            var codes = Enum(P + "errors/LIAppErrorCode", "NONE", "INVALID_REQUEST", "NETWORK_UNAVAILABLE", "USER_CANCELLED",
                "UNKNOWN_ERROR", "SERVER_ERROR", "LINKEDIN_APP_NOT_FOUND", "NOT_AUTHENTICATED");
            // Descriptions here are only the constant's name in lower case with spaces, not the
            // SDK's own wording.
            codes.Def("getDescription()Ljava/lang/String;", (s, a) => Str(Lower((string)s.Get("name"))));
            Vm.Define(P + "errors/LIAuthError")
                .Def("toString()Ljava/lang/String;", (s, a) => Str(JsonConvert.SerializeObject(new { errorCode = ((JObject)s.Get("code")).Get("name"), errorMessage = s.Get("message") })));
            Vm.Define(P + "errors/LIApiError", "java/lang/Exception");

            JObject manager = null;
            Vm.Define(P + "LISessionManager")
                .Static("getInstance(Landroid/content/Context;)L" + P + "LISessionManager;", (s, a) =>
                {
                    lock (codes) return manager ??= Make(P + "LISessionManager", ("session", Vm.New(P + "LISessionImpl")));
                })
                .Def("getSession()L" + P + "LISession;", (s, a) => s.Get("session"))
                .Def("clearSession()V", (s, a) => ((JObject)s.Get("session")).Set("token", null))
                .Def("init(L" + P + "AccessToken;)V", (s, a) => ((JObject)s.Get("session")).Set("token", a[0]))
                .Def("init(Landroid/app/Activity;L" + P + "utils/Scope;L" + P + "listeners/AuthListener;Z)V", (s, a) =>
                {
                    var account = DeviceAccounts.Get("linkedin");
                    var listener = (JObject)a[2];
                    if (account == null)
                    {
                        var cancelled = codes.Members["USER_CANCELLED:L" + codes.Name + ";"].Value;
                        return Vm.Call(listener, "onAuthError(L" + P + "errors/LIAuthError;)V",
                            Make(P + "errors/LIAuthError", ("code", cancelled), ("message", "user canceled")));
                    }
                    ((JObject)s.Get("session")).Set("token", Make(P + "AccessToken", ("value", "linkedin:" + account.Email),
                        ("expiresOn", DateTimeOffset.UtcNow.AddDays(60).ToUnixTimeMilliseconds())));
                    return Vm.Call(listener, "onAuthSuccess()V");
                })
                // The sign-in answers in init; a result coming back to the activity changes nothing.
                .Def("onActivityResult(Landroid/app/Activity;IILandroid/content/Intent;)V");

            var perm = Vm.Define(P + "utils/Scope$LIPermission")
                .Def("getName()Ljava/lang/String;", (s, a) => Str(s.Get("name")))
                .Def("getDescription()Ljava/lang/String;", (s, a) => Str(Lower((string)s.Get("name"))));
            var scope = Vm.Define(P + "utils/Scope")
                .Def("createScope()Ljava/lang/String;", (s, a) => Str(string.Join(" ", ((List<object>)s.Native).Select(p => ((JObject)p).Get("name")))))
                .Static("build([L" + perm.Name + ";)L" + P + "utils/Scope;", (s, a) => Vm.New(P + "utils/Scope", new List<object>(((JObject)a[0]).List)));
            foreach (var n in new[] { "RW_COMPANY_ADMIN", "R_BASICPROFILE", "R_CONTACTINFO", "R_EMAILADDRESS", "R_FULLPROFILE", "W_SHARE" })
                scope.Def(n + ":L" + perm.Name + ";", null, true, Make(perm.Name, ("name", n.ToLowerInvariant())));

            Vm.Define(P + "listeners/ApiResponse")
                .Def("getStatusCode()I", (s, a) => s.Get("status"))
                .Def("getResponseDataAsString()Ljava/lang/String;", (s, a) => Str(s.Get("data")))
                .Def("getResponseDataAsJson()Lorg/json/JSONObject;", (s, a) => Vm.New("org/json/JSONObject", s.Get("data")))
                .Def("getLocationHeader()Ljava/lang/String;", (s, a) => Str(s.Get("location")))
                .Static("buildApiResponse(Lorg/json/JSONObject;)L" + P + "listeners/ApiResponse;", (s, a) =>
                    Make(P + "listeners/ApiResponse", ("status", 200), ("data", Text(a[0]))));

            JObject helper = null;
            Vm.Define(P + "APIHelper")
                .Static("getInstance(Landroid/content/Context;)L" + P + "APIHelper;", (s, a) => { lock (codes) return helper ??= Vm.New(P + "APIHelper"); })
                // Answers the profile request with the signed-in account's profile.
                .Def("getRequest(Landroid/content/Context;Ljava/lang/String;L" + P + "listeners/ApiListener;)V", (s, a) =>
                {
                    var listener = (JObject)a[2];
                    var account = DeviceAccounts.Get("linkedin");
                    bool valid = manager != null && (bool)Vm.Call((JObject)manager.Get("session"), "isValid()Z");
                    // Only URLs under the people/~ profile path are answered, always with the same
                    // three fields whatever the URL selects; any other URL, a missing account or
                    // no valid session ends in onApiError.
                    if (!valid || account == null || !Text(a[1]).StartsWith("https://api.linkedin.com/v1/people/~"))
                        return Vm.Call(listener, "onApiError(L" + P + "errors/LIApiError;)V",
                            Vm.New(P + "errors/LIApiError", valid ? "not found: " + Text(a[1]) : "not authenticated"));
                    var profile = JsonConvert.SerializeObject(new { firstName = account.FirstName, lastName = account.LastName, emailAddress = account.Email });
                    return Vm.Call(listener, "onApiSuccess(L" + P + "listeners/ApiResponse;)V", Make(P + "listeners/ApiResponse", ("status", 200), ("data", profile)));
                });
        }
    }
}
