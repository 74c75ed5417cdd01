/*
 * Central store of compile-time settings used across the core library: the resource folder and
 * namespace names, two separator characters, remote experiment keys, service endpoints, a request
 * timeout and cache key names. Most groups sit in nested static classes, so callers write
 * Constants.Cache.X or Constants.Resource.Y. ExperimentKeys.GetAll finds the ExperimentKey entries
 * by reflection rather than from a hand-kept list, so adding a field to ExperimentKey is enough to
 * include it.
 */
namespace VALLAREN.BL.Core
{
    using System.Collections.Generic;
    using System.Reflection;


    static class Constants
    {
        public const string RootFolderForResources = "TextResources/Languages";
        /// <summary>
        /// Namespace that ErrorMessage passes to MvxLanguageBinder when it looks up localized
        /// titles and messages.
        /// </summary>
        public const string GeneralNamespace = "VALLAREN.BL.Core";
        public const char StatementsSeparator = '~';
        public const char StatementSeparator = '|';

        public static class ExperimentKeys
        {
            /// <summary>
            /// Reads every field declared on ExperimentKey through GetRuntimeFields and returns
            /// their values in a new list. Each field is read with a null target, so only static
            /// fields work. Each value is cast to KeyValuePair&lt;string, string&gt;, so a field of
            /// any other type makes the cast throw InvalidCastException. The list follows
            /// reflection's field order, which the runtime does not promise to match declaration
            /// order.
            /// </summary>
            public static List<KeyValuePair<string, string>> GetAll()
            {
                List<KeyValuePair<string, string>> keys = new List<KeyValuePair<string, string>>();

                var nestedTypes = typeof(Constants.ExperimentKey).GetTypeInfo().DeclaredNestedTypes;

                foreach (var field in typeof(Constants.ExperimentKey).GetRuntimeFields())
                {
                    // GetValue(null) reads the static field and returns it boxed, and the cast
                    // unboxes it back to the pair.
                    keys.Add((KeyValuePair<string, string>)field.GetValue(null));
                }
                return keys;
            }
        }

        /// <summary>
        /// In each experiment key the first string is shared by related entries, for example
        /// several use "adverts", and the second string names the individual value.
        /// SearchViewModelAssembler passes BANNER_SEARCH_ENABLED, with the current country, to
        /// ExperimentService.GetValue.
        /// </summary>
        public static class ExperimentKey
        {
            static readonly public KeyValuePair<string, string> ADVERTS_BANNER_DISPLAY_POSITION = new KeyValuePair<string, string>("adverts", "bannerDisplayPosition");
            static readonly public KeyValuePair<string, string> ADVERTS_BANNER_NATIVE_POSITION = new KeyValuePair<string, string>("adverts", "bannerNativePosition");
            static readonly public KeyValuePair<string, string> BANNER_SEARCH_ENABLED = new KeyValuePair<string, string>("search", "Banner320x50Visibility");
            static readonly public KeyValuePair<string, string> ADVERTS_PROMOTED_POSITION = new KeyValuePair<string, string>("adverts", "promotedposition");
            static readonly public KeyValuePair<string, string> ADVERTS_COURSES_POSITION = new KeyValuePair<string, string>("adverts", "coursesposition");
            static readonly public KeyValuePair<string, string> ADVERTS_SPONSOR_DISTRIBUTION = new KeyValuePair<string, string>("adverts", "sponsordistribution");
            static readonly public KeyValuePair<string, string> ADVERTS_PAGE_SIZE = new KeyValuePair<string, string>("adverts", "pagesize");
            static readonly public KeyValuePair<string, string> DIRECT_EMPLOYER_ENABLED_ORGANIC = new KeyValuePair<string, string>("adverts", "directEmployerEnabledOrganic");
            static readonly public KeyValuePair<string, string> DIRECT_EMPLOYER_ENABLED_SPONSORED = new KeyValuePair<string, string>("adverts", "directEmployerEnabledSponsored");

            static readonly public KeyValuePair<string, string> OPEN_ADVERT_NEXT_ENABLED = new KeyValuePair<string, string>("openadvert", "nextEnabled");
        }

        internal static class Commons
        {
            internal const string PROTOCOL = "http://";
            internal const string DOMAIN = ".jobportal.example";
            /// <summary>
            /// 20000 milliseconds is 20 seconds per request.
            /// </summary>
            internal const int REQUEST_TIMEOUT = 20000; // ms
            internal const string CONSUMER_KEY_KONG = "YOUR_CONSUMER_KEY";
            internal const string SECRET_KEY_KONG = "YOUR_SECRET_KEY";
            internal const string BASE_REGION_APPLICATION_DATASTORE = "mobileapp";

        }

        /// <summary>
        /// Distinct strings that name cache entries; using one string for two kinds of data would
        /// make them share a single entry.
        /// </summary>
        internal static class Cache
        {
            internal const string FAVOURITE_ADVERTS_CACHE_KEY = "favourite-advert";
            internal const string MY_SEARCHES_CACHE_KEY = "my-searches";
            internal const string LOCAL_RECENT_SEARCHES_CACHE_KEY = "local-searches";
            internal const string USER_BY_EMAIL_CACHE_KEY = "user-email";
            internal const string ADVERTS_RESULT_CACHE_KEY = "adverts-resut";
            internal const string LOCATION_VALID_CACHE_KEY = "location-valid";
            internal const string COUNTRIES_VALID_IP_CACHE_KEY = "countries-valid-ip";
            internal const string EXPERIMENTS_CACHE_KEY = "experiments";
            internal const string COURSES_RESULT_CACHE_KEY = "courses-resut";
        }

        /// <summary>
        /// Endpoint pieces: full base addresses, relative API paths that end in a slash, and
        /// resource paths that begin with one. Where the slash sits matters when pieces are
        /// concatenated, because joining two pieces that both carry a slash at the join gives a
        /// double slash.
        /// </summary>
        internal static class Resource
        {
            internal const string BASE_URL_API = "http://api.jobportal.example/";
            internal const string COURSES_REED_API = "http://www.reed.co.uk/courses/api/v2/courses?";
            internal const string SERP_API_PATH = "serp/";
            internal const string LOCATIONS_API_PATH = "locations/";
            internal const string COUNTRIES_API_PATH = "countries/";
            internal const string BASE_REST_PATH = "/api/oauth";
            internal const string MERGE_USER_RESOURCE = "/merge";
            internal const string VERIFY_USER_RESOURCE = "/verify";
            internal const string CONFIRM_USER_RESOURCE = "/confirmation";
            internal const string STATEMENT_RESOURCE = "/statement";
            internal const string RESEND_CONFIRMATION_RESOURCE = "/resendconfirmation";
            internal const string CHANGE_PASSWORD_RESOURCE = "/changepassword";
            internal const string SIGNIN_USER_RESOURCE = "/signin";
            internal const string JOBSEEKERS_RESOURCE = "/jobseekers";
            internal const string FORGOT_PASSWORD_RESOURCE = "/jobseekers/resetpassword";
            internal const string SET_PASSWORD_RESOURCE = "/jobseekers/setpassword";
            internal const string SUBSCRIPTION_RESOURCE = "/signup";
            const string NOTIFICATION_BASE_RESOURCE = "/notification/";
            internal const string NOTIFICATION_OPEN_RESOURCE = "/notification/jobalert/open";
            internal const string NOTIFICATION_PUSH = "/notification/subscribe";
            internal const string NOTIFICATION_PUSH_DISABLE = "/notification/disable";
            const string LOCATION_BASE_RESOURCE = "/location/";
            /// <summary>
            /// Built by concatenating onto the private base resource, so it evaluates to
            /// "/location/isValid/", and changing LOCATION_BASE_RESOURCE changes it too.
            /// </summary>
            internal const string LOCATION_ISVALID_RESOURCE = LOCATION_BASE_RESOURCE + "isValid/";
            internal const string TOKEN_RESOURCE = "/token";
            internal const string JOBSEEKERS_RESOURCE_SEARCHES_PATH = "searches";
            internal const string JOBSEEKERS_RESOURCE_NEW_JOBS_PATH = "newjobs";
            internal const string FAVOURITE_JOBS_API_PATH = "favourite-jobs/";

            internal const string TRACKING_SERVICE_API_PATH = "tracking-service/v2/private/";

            internal const string OPEN_ADVERT_RESOURCE = "/openadvert";

            internal const string TRACKING_OPEN_ADVERT_API_PATH = "tracking-service/v2/temp/events";
        }
    }
}
