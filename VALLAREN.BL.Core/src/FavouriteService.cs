/*
 * Saves, removes and lists a jobseeker's favourite adverts through an authenticated REST API
 * labelled "favourite-advert". Every operation first resolves the jobseeker for the country, whose
 * PostgresId keys the requests. Listing deserializes the response on a background task and
 * converts each result into view objects, attaching the latest password-grant user token for the
 * same country when one is stored.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace VALLAREN.BL.Core
{

   public class FavouriteService : JRBaseRestClient, IFavouriteService, IBaseRestClient
   {


        public async Task<bool> SaveAdvert(string country, AdvertObjectView advertToSave)
        {
			var user = await GetJobseeker(country).ConfigureAwait(false);
			// The advert Id is parsed with long.Parse, so a non-numeric Id throws before any
			// request is sent.
			var payload = new JObject
			{
				new JProperty("location", advertToSave.Location),
				new JProperty("country", country),
				new JProperty("jobseekerId", user.PostgresId),
				new JProperty("advertId", long.Parse(advertToSave.Id))
			};
			// The POST is awaited, so a failed request surfaces to the caller instead of returning true.
			await MakeRequestAsyncWithJWT(URLBuilder.BaseFavouriteAdvertApiUrl(), HttpMethod.Post, payload, null, "favourite-advert").ConfigureAwait(false);
			return true;
        }

        public async Task<bool> RemoveAdvert(string country, AdvertObjectView advertToSave)
        {
			var user = await GetJobseeker(country).ConfigureAwait(false);
			// The DELETE targets the base URL plus "<PostgresId>-<advertId>" and is awaited,
			// so a failed request surfaces to the caller instead of returning true.
			await MakeRequestAsyncWithJWT(URLBuilder.BaseFavouriteAdvertApiUrl()+user.PostgresId+"-"+advertToSave.Id, HttpMethod.Delete, null, null, "favourite-advert").ConfigureAwait(false);
			return true;
        }

        public async Task<List<AdvertObjectView>> GetAllFavouriteAdverts(string country)
        {
			var user = await GetJobseeker(country).ConfigureAwait(false);
			var result = new List<AdvertObjectView>();
			// Without a jobseeker no request is made and an empty list comes back; the same empty
			// list is returned when the response is empty or deserializes to null.
			if (user != null)
			{
				var response = await MakeRequestAsyncWithJWT(URLBuilder.BuildFavouriteAdvertApiUrl(country, user.PostgresId), HttpMethod.Get, null, null, "favourite-advert").ConfigureAwait(false);

				if (response != null && !string.IsNullOrEmpty(response)) {
					
					var t = Task.Factory.StartNew(() =>
					{
						return JsonConvert.DeserializeObject<List<Result>>(response);
					});
					var resultRaw = await t.ConfigureAwait(false);

					if (resultRaw != null)
                    {
						// Kept as they are only when no stored password-grant token exists for
						// this country; otherwise both come from that token.
						var visitUUID = "defaultVisitUUID";
						var apiToken = "defaultApiToken";

						var userToken = await Utils.RepositoryFactory.GetUserTokenRepository().GetLastUserToken(OAuth2.Authentication_Type.Password.ToString().ToLower(), country).ConfigureAwait(false);
						if (userToken != null)
						{
							visitUUID = userToken.VisitUUID;
							apiToken = userToken.AccessToken;
						}
                        // UserId is preferred; a null or empty UserId falls back to Email.
                        var email = string.IsNullOrEmpty(user.UserId) ? user.Email : user.UserId;
						result = Converter.AdvertToObjectView(resultRaw, user.PostgresId, visitUUID, "0", apiToken, email,
															  "", "", false, false, "", "", true, false);
					}
				}
			}
			return result;
            
        }
   }
}
