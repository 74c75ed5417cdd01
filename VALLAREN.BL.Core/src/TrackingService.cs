/*
 * Sends tracking events to a remote API: advert opens go out as password-authenticated GET
 * requests for the country's job seeker, and page views are posted as JSON with a JWT.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VALLAREN.BL.Core
{
    public class TrackingService : JRBaseRestClient, ITrackingService
    {
        public async Task OpenAdvert(long advertId, string pageviewUUID, string country, string postgresId, string clickInfo, string visitUUID)
        {
            var request = URLBuilder.BuildOpenAdvertApiURL(country, advertId.ToString(), pageviewUUID, clickInfo, visitUUID);

            // The job seeker is fetched before the request because the request is authenticated
            // with it.
            JobSeeker js = await GetJobseeker(country).ConfigureAwait(false);

            // The request's task is not awaited, so OpenAdvert completes without waiting for the
            // response.
            MakePasswordAuthenticatedRequestRemote(request, js, HttpMethod.Get, country).ConfigureAwait(false);
        }

        public async Task LogPageView(string country, TrackingPayload payload)
        {
            // The payload is converted to a JObject on a separate task before the request is
            // built.
            JObject json = await Task.Factory.StartNew(() => JObject.FromObject(payload)).ConfigureAwait(false);

            MakeRequestAsyncWithJWT(URLBuilder.BuildTrackingPageViewApi(country), HttpMethod.Post, json).ConfigureAwait(false);
        }
    }
}
