/*
 * Finds the user's city from their IP address and fetches location autocomplete suggestions, both
 * through the base client's JWT request helper. GetCityFromIp reads latitude and longitude from
 * the IP lookup JSON and reverse-geocodes them with the injected geocoder. It keeps the locality
 * only when IsAValidLocation accepts it for the given country. The autocomplete path deserializes
 * the response on a pool thread and converts it to view objects.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using MvvmCross.Platform.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using System.Net.Http.Headers;
using Plugin.Settings;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Plugins.Email;
using System.Net.NetworkInformation;

namespace VALLAREN.BL.Core
{
    public class LocationService : JRBaseRestClient, ILocationService
    {
        readonly IGeocoder _geoCoder;
        private readonly object _lockObject = new object();

        #region Events

        public LocationService(IGeocoder geoCoder)
        {
            this._geoCoder = geoCoder;
        }

        #endregion

        #region Methods

        public async Task<string> GetCityFromIp(string country)
        {
            string ipLocationResponse = await this.MakeRequestAsyncWithJWT("http://ip-api.com/json", HttpMethod.Get, null, null, "countries-valid-ip").ConfigureAwait(false);
            string res = ipLocationResponse;

            // A null or empty response skips parsing and is returned unchanged, so callers can
            // receive null as well as an empty city.
            string city = res;
            if (!String.IsNullOrEmpty(city))
            {
                JObject ipLocation = JObject.Parse(city);

                // Commas become dots before parsing with the invariant culture, so a value such as
                // "48,85" reads as 48.85 whatever the device locale.
                Address[] possibleLocations = await this._geoCoder.GetAddressesAsync(Double.Parse(ipLocation["lat"].ToString().Replace(",", "."), CultureInfo.InvariantCulture),
                                                                              Double.Parse(ipLocation["lon"].ToString().Replace(",", "."), CultureInfo.InvariantCulture));
                // Only the first geocoder match is used; with no usable match an empty string
                // is returned as the city.
                city = "";
                if (possibleLocations != null && possibleLocations.Length > 0 && possibleLocations[0] != null)
                {
                    city = possibleLocations[0].Locality;
              
                    city = (await this.IsAValidLocation(city, country)) ? city : "";
                }

            }

            return city;
        }

        public virtual async Task<ObservableCollectionFast<AutoCompleteLocationsObjectView>> GetRemoteAutocompleteLocations(string country, string prefix)
        {
            ObservableCollectionFast<AutoCompleteLocationsObjectView> result = new ObservableCollectionFast<AutoCompleteLocationsObjectView>();
            AutoCompleteResult autoCompleteResult = null;

            // The prefix is lower-cased before URL encoding, so "Par" and "par" produce the same
            // request URL.
            string response = await this.MakeRequestAsyncWithJWT(URLBuilder.BuildLocationAutoCompleteUrl(country, WebUtility.UrlEncode(prefix.ToLower()))
                                                                 , HttpMethod.Get, null, null, "location-valid", 600).ConfigureAwait(false);
            
            if (!String.IsNullOrEmpty(response))
            {
                try
                {
                    // Any deserialization failure is swallowed, and the caller gets the empty
                    // collection created above.
                    autoCompleteResult = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<AutoCompleteResult>(response)).ConfigureAwait(false);
                }
                catch
                {
                    return result;
                }
            }

            // A payload that parses but has no geo_locations skips conversion and also yields the
            // empty collection.
            if (autoCompleteResult != null && autoCompleteResult.geo_locations != null)
            {
                result = Converter.FromAutoCompleteResultToAutoCompleteDTO(autoCompleteResult);
            }

            return result;
        }

        #endregion   
    }
}
