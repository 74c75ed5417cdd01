/*
 * Reads experiment values from a remote application datastore and builds the device metadata sent
 * alongside them. GetValue calls GetKeyValue, which issues an authenticated GET labelled
 * "experiments", then deserializes the body on a background task and keeps only the first entry's
 * value. FetchExperimentKeys walks a list of keys through GetValue. BuildMetadata makes no request
 * and reads device details into a key/value JSON array.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace VALLAREN.BL.Core
{
    public class ExperimentService : JRBaseRestClient, IExperimentService
    {
        public ExperimentService()
        {
        }

        public async Task<string> GetValue(string country, KeyValuePair<string, string> regionKey)
        {
            var response = await GetKeyValue(country, regionKey).ConfigureAwait(false);

            // Stays empty when the response is null or empty, when it deserializes to null, or
            // when its list is missing or has no entries.
            string retValue = "";
            if (!string.IsNullOrEmpty(response)) {
                var t = Task.Factory.StartNew(() =>
                                          {
                                              return JsonConvert.DeserializeObject<DataStoreKeyValues>(response);
                                          });
                var container = await t.ConfigureAwait(false);
                if (container != null && container.list != null && container.list.Count > 0)
                {
                    // Only the first entry counts; with two entries returned, the second value is
                    // dropped.
                    retValue = container.list[0].value;
                }
            }
                
            return retValue;
        }

        async Task<string> GetKeyValue(string country, KeyValuePair<string, string> regionKey)
        {
            var response = await MakeRequestAsyncWithJWT(URLBuilder.BuildApplicationDatastoreApiUrl(country, regionKey), HttpMethod.Get, null, null, "experiments").ConfigureAwait(false);
            return response;
        }

        public async Task FetchExperimentKeys(string country, List<KeyValuePair<string, string>> list)
        {
            foreach (var value in list) {
                // Each GetValue call is started in turn and its result is not kept.
                var response = GetValue(country, value).ConfigureAwait(false);
            }
        }


		public JObject BuildMetadata(string country, string userId)
		{
			// Produces {"metadata":[{"key":...,"value":...}, ...]} with seven pairs in this order;
			// platform, app version, OS version and phone model are lowercased, while country and
			// uid pass through unchanged.
			var metadataProperty = new JProperty("metadata",
												 new JArray(
													 new JObject(new JProperty("key", "country"), new JProperty("value", country)),
													 new JObject(new JProperty("key", "uid"), new JProperty("value", userId)),
													 new JObject(new JProperty("key", "layout"), new JProperty("value", DeviceInfo.Platform.ToLower())),
													 new JObject(new JProperty("key", "appversion"), new JProperty("value", DeviceInfo.AppVersion.ToLower())),
													 new JObject(new JProperty("key", "osversion"), new JProperty("value", DeviceInfo.OsVersion.ToLower())),
													 new JObject(new JProperty("key", "isnotificationdisabled"), new JProperty("value", DeviceInfo.IsNotificationDisabled.ToString())),
													 new JObject(new JProperty("key", "phonemodel"), new JProperty("value", DeviceInfo.PhoneModel.ToLower()))
													));

			return new JObject(metadataProperty);
		}
    }
}
