using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Net.Http;

namespace VALLAREN.BL.Core
{
    public class NotificationService : JRBaseRestClient, INotificationService
    {
        public const string APP_ID = "YOUR_APP_ID";  
        public const string REST_API_KEY = "YOUR_REST_API_KEY";

        public virtual async Task DisableNotification(string country)
        {
            // The job seeker is fetched first because the disable request authenticates with it.
            JobSeeker jobseeker = await GetOrSubscribeJobseeker(country, null).ConfigureAwait(false); 
            // This call is awaited, so stored data is removed only after the disable request
            // completes, and its failures surface here.
            await MakePasswordAuthenticatedRequest(URLBuilder.BuildNotificationDisableApiUrl(country), jobseeker, HttpMethod.Post, country).ConfigureAwait(false);
            await RemoveJobSeekerData(country).ConfigureAwait(false);
        }
    }
}
