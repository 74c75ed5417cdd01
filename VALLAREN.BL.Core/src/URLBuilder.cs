/*
 * Builds the endpoint URLs for the job-portal API by string concatenation. Most resources are
 * country-specific paths under BuildBaseResourceUrl, where the country is the first label of the
 * host. Search, promoted and course URLs are built from parameter dictionaries with empty values
 * removed. Other URLs put the country, an id or a device value into the path or query. No part is
 * URL-encoded, so callers must pass values that are already safe for the URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALLAREN.BL.Core
{
	internal static class URLBuilder
	{
		/// <summary>
		/// The country becomes the first label of the host name, and the resource is appended
		/// directly after the fixed oauth path, so every resource passed in starts with '/'.
		/// </summary>
		internal static string BuildBaseResourceUrl(string country, string resource)
		{
			return "http://" + country + ".jobportal.example/api/oauth" + resource;
		}

		/// <summary>
		/// Entries with null or empty values are removed, and the rest are joined as key=value with
		/// '&amp;' in dictionary order; e.g. {q: "nurse", loc: ""} adds only "q=nurse". If every
		/// value is empty the URL ends in a bare '&amp;'.
		/// </summary>
		internal static string BuildSerpApiUrl(string country, Dictionary<string, string> dictParameters)
		{
			var parameters = from kvp in dictParameters
							 where (!string.IsNullOrEmpty(kvp.Value))
							 select new { key = kvp.Key, value = kvp.Value };

			Dictionary<String, String> dict = parameters.ToDictionary(val => val.key, val => val.value);
			String[] arrays = dict.Select(x => x.Key + "=" + x.Value).ToArray();
			String strParameters = String.Join("&", arrays.Where(str => str != null && str != string.Empty));

			return "http://api.jobportal.example/serp/" + country + "/search?search_type=SEARCH&" + strParameters;
		}

		internal static string BuildLocationsApiUrl(string country)
		{
			return "http://api.jobportal.example/locations/" + country;
		}

		/// <summary>
		/// Uses the same filtering and joining as BuildSerpApiUrl, but builds the promoted path.
		/// </summary>
		internal static string BuildPromotedApiUrl(string country, Dictionary<string, string> dictParameters)
		{
			var parameters = from kvp in dictParameters
							 where (!string.IsNullOrEmpty(kvp.Value))
							 select new { key = kvp.Key, value = kvp.Value };

			Dictionary<String, String> dict = parameters.ToDictionary(val => val.key, val => val.value);
			String[] arrays = dict.Select(x => x.Key + "=" + x.Value).ToArray();
			String strParameters = String.Join("&", arrays.Where(str => str != null && str != string.Empty));
			return "http://api.jobportal.example/serp/" + country + "/promoted?search_type=SEARCH&" + strParameters;
		}

		/// <summary>
		/// Takes no country and no search_type; if every value is empty, the URL ends right after
		/// '?'.
		/// </summary>
		internal static string BuildCoursesApiUrl(Dictionary<string, string> dictParameters)
		{
			var parameters = from kvp in dictParameters
							 where (!string.IsNullOrEmpty(kvp.Value))
							 select new { key = kvp.Key, value = kvp.Value };

			Dictionary<String, String> dict = parameters.ToDictionary(val => val.key, val => val.value);
			String[] arrays = dict.Select(x => x.Key + "=" + x.Value).ToArray();
			String strParameters = String.Join("&", arrays.Where(str => str != null && str != string.Empty));
			return "http://www.reed.co.uk/courses/api/v2/courses?" + strParameters;
		}

		/// <summary>
		/// The arguments become path segments in this order; a null argument gives an empty
		/// segment, i.e. two slashes in a row.
		/// </summary>
		internal static string BuildOpenAdvertApiURL(string country, string id, string pageviewUUID, string clickInfo, string visitUUID)
		{
            return BuildBaseResourceUrl(country,"/openadvert") + "/" + id + "/" + pageviewUUID + "/" + clickInfo + "/" + visitUUID;
		} 

		/// <summary>
		/// Result size is fixed at 100 per request.
		/// </summary>
		internal static string BuildFavouriteAdvertApiUrl(string country, string jobseekerId)
		{
			return BaseFavouriteAdvertApiUrl() + "?jobseekerId=" + jobseekerId + "&country="+ country + "&size=100";
		}

		/// <summary>
		/// The favourite-jobs base URL, shared by BuildFavouriteAdvertApiUrl and keeping its
		/// trailing slash.
		/// </summary>
		internal static string BaseFavouriteAdvertApiUrl() 
		{
			return "http://api.jobportal.example/favourite-jobs/";
		}

        /// <summary>
        /// clientVersion is read from DeviceInfo.AppVersion each time the URL is built.
        /// </summary>
        internal static string BuildTrackingPageViewApi(string country)
        {
            return "http://api.jobportal.example/tracking-service/v2/private/page_view_log/" + country + "?clientVersion=" + DeviceInfo.AppVersion;
        }

        /// <summary>
        /// The only tracking URL with neither a country nor a client version.
        /// </summary>
        internal static string BuildTrackingOpenAdvertOrganicApi()
        {
            return "http://api.jobportal.example/tracking-service/v2/temp/events";
        }

        internal static string BuildTrackingPageContentApi(string country)
        {
            return "http://api.jobportal.example/tracking-service/v2/private/page_content/" + country + "?clientVersion=" + DeviceInfo.AppVersion;
        }

        internal static string BuildSubscriptionApiUrl(string country, string username)
        {
            return BuildBaseResourceUrl(country,"/signup") + "/" + username;
        }

        internal static string BuildJobseekerMergeResource(string country)
        {
            return BuildBaseResourceUrl(country,"/jobseekers/merge");
        }
        
        internal static string BuildResendConfirmationApiUrl(string country)
        {
            return BuildBaseResourceUrl(country,"/jobseekers/resendconfirmation");
        }

        /// <summary>
        /// The key, the lower-cased platform and the country name the datastore, and the value is
        /// the last path segment; e.g. key "home", platform "Android", country "uk", value "banner"
        /// give "mobileapp.home.android.uk/banner".
        /// </summary>
        internal static string BuildApplicationDatastoreApiUrl(string country, KeyValuePair<string, string> regionKey)
        {
            return "http://api.jobportal.example/datastores/values/mobileapp." + regionKey.Key + "." + DeviceInfo.Platform.ToLower() + "." + country + "/" + regionKey.Value;
        }

        internal static string BuildJobseekerSearchApiUrl(string country, string userId)
		{
            return BuildBaseResourceUrl(country,"/jobseekers") + "/" + userId + "/searches";
		}

        /// <summary>
        /// Unlike most resources here, this one ends with a slash.
        /// </summary>
        internal static string BuildNotificationPushApiUrl(string country)
        {
            return  BuildBaseResourceUrl(country,"/notification/subscribe") + "/";
        }
    
        internal static string BuildNotificationDisableApiUrl(string country)
        {
            return BuildBaseResourceUrl(country,"/notification/disable");
        }

        internal static string BuildForgotPasswordApiUrl(string country)
        {
            return BuildBaseResourceUrl(country,"/jobseekers/resetpassword");
        }

        internal static string BuildJobseekerUpdateAcquistion(string country, string userId)
        {
            return BuildBaseResourceUrl(country,"/jobseekers") + "/" + userId;
        } 

        internal static string BuildJobseekerSignInApiUrl(string country)
        {
            return BuildBaseResourceUrl(country,"/jobseekers/signin");
        } 

        internal static string BuildJobseekerSearchWithNewApiUrl(string country, string userId)
        {
            return BuildBaseResourceUrl(country,"/jobseekers") + "/" + userId + "/newjobs";
        }

        internal static string BuildVerifyEmailApiUrl(string country)
        {
            return BuildBaseResourceUrl(country,"/jobseekers/verify");
        }

		/// <summary>
		/// index is appended as a decimal number after "/searches/".
		/// </summary>
		internal static string BuildJobseekerDeleteSearchApiUrl(string country, string userId, int index)
		{
			return BuildBaseResourceUrl(country, "/jobseekers") + "/" + userId + "/searches/" + index;
		}

		internal static string BuildNotificationOpenApiUrl(string country)
		{
			return BuildBaseResourceUrl(country, "/notification/jobalert/open") + "/";
		}
    
        /// <summary>
        /// The email is placed as a raw path segment, so any characters it holds go into the path
        /// unescaped.
        /// </summary>
        internal static string BuildJobseekerSignInWitCredentialApiUrl(string country, string email)
		{
			return BuildBaseResourceUrl(country, "/jobseekers") + "/" + email;
		}

		internal static string BuildTokeResourceApiUrl(string country)
		{
			return BuildBaseResourceUrl(country,"/token");
		}

        internal static string BuildJobseekerConfirmApiUrl(string country)
		{
            return BuildBaseResourceUrl(country,"/jobseekers/confirmation");
		}

		internal static string BuildJobseekerStatementGetApiUrl(string country)
		{
            return BuildBaseResourceUrl(country,"/statement/get");
		}

		internal static string BuildJobseekerStatementAddApiUrl(string country)
		{
            return BuildBaseResourceUrl(country,"/statement/add");
		}

		internal static string BuildJobseekerChangePasswordApiUrl(string country)
		{
            return BuildBaseResourceUrl(country,"/jobseekers/changepassword");
		}

        internal static string BuildJobseekerSetPasswordApiUrl(string country)
		{
            return BuildBaseResourceUrl(country,"/jobseekers/setpassword");
		}

		/// <summary>
		/// Asks for at most 10 matches and sets virtual to NO.
		/// </summary>
		internal static string BuildLocationAutoCompleteUrl(string country, string prefix)
		{
			return BuildLocationsApiUrl(country) + "/autocomplete?name=" + prefix + "&virtual=NO&size=10";
		}

		/// <summary>
		/// Sets weak to YES and exact to true; location is appended as given.
		/// </summary>
		internal static string BuildLocationSearchApiUrl(string country, string location)
		{
			return BuildLocationsApiUrl(country) + "/search?name=" + location + "&weak=YES&exact=true";
		}

		internal static string BuildCountriesReverseIpApiUrl(string ip)
		{
			return "http://api.jobportal.example/countries/reverse_ip?ip=" + ip;
		}

		internal static string BuildGeolocateIpApiUrl(string country, string ip)
		{
			return "http://api.jobportal.example/locations/" + country + "/geolocate/" + ip;
		}

		/// <summary>
		/// lat and lng are used exactly as the caller formatted them; the search uses a 3 km radius
		/// and returns one result.
		/// </summary>
		internal static string BuildLocationGeoSearchApiUrl(string country, string lat, string lng)
		{
			return BuildLocationsApiUrl(country) + "/geosearch?lat=" + lat + "&lon=" + lng + "&radius=3&unit=KM&size=1";
		}
	}
}
