/*
 * Wraps HTTP access to a job service with a local Akavache cache, bearer or OAuth2 authentication
 * and a locally stored jobseeker identity. Cached entry points (MakeRequestAsyncWithJWT,
 * MakePasswordAuthenticatedRequest) serve GETs from BlobCache.LocalMachine under the key keyCache
 * + '|' + url. Any other verb first invalidates every key starting with keyCache, then goes to the
 * network. The network path ends in MakeRequestAsync, which checks connectivity, builds a fresh
 * HttpClient and publishes ErrorMessage alerts through the messenger on failure. The jobseeker
 * helpers read and replace the one jobseeker kept in the repository, and a static semaphore
 * serialises first-time subscription.
 */
using Akavache;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;
using System.Net.Http;
using System.Text;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.IdentityModel.Tokens;
using System.Security.Claims;

namespace VALLAREN.BL.Core
{
    /// <summary>
    /// Instances share nothing but the static lock and the Utils-backed services, so each instance
    /// carries only its own signed token.
    /// </summary>
    public class JRBaseRestClient
    {
        /// <summary>
        /// Filled once by the constructor and sent as the Bearer value by
        /// MakeRemoteRequestAsyncWithJWT whenever authentication is requested.
        /// </summary>
        string _encodedJWT = "";

        /// <summary>
        /// These read through to Utils on every access, so they see whatever Utils holds at call
        /// time rather than a value captured at construction.
        /// </summary>
        protected static IRepositoryFactory RepositoryFactory => Utils.RepositoryFactory;
        protected static IConnectivityCheckWrapper ConnectivityCheckWrapper => Utils.ConnectivityCheckWrapper;
        protected static IHTTPClientWrapper HttpClientWrapper => Utils.HttpClientWrapper;
        protected static IMvxMessenger Messenger => Utils.Messenger;
        protected static ILocalyticsApi LocalyticsApi => Utils.LocalyticsApi;

        /// <summary>
        /// Signs an HS256 JWT with only an issuer, no audience and no claims, valid from
        /// construction for 20 minutes; the same string is reused for every request this instance
        /// makes afterwards.
        /// </summary>
        public JRBaseRestClient()
        {
            var handler = new JwtSecurityTokenHandler();
            var tokenDescriptor = new JwtSecurityToken(
                "YOUR_NATIVE_APP_KEY",
                null,
                null,
                DateTime.UtcNow,
                DateTime.UtcNow.Add(TimeSpan.FromMinutes(20)),
                new SigningCredentials(new SymmetricSecurityKey(Encoding.ASCII.GetBytes("YOUR_NATIVE_APP_SECRET_PLACEHOLDER")), SecurityAlgorithms.HmacSha256)
            );
            // WriteToken serialises and signs the descriptor here, so the signing key is used only
            // at construction.
            _encodedJWT = handler.WriteToken(tokenDescriptor);
        }

        /// <summary>
        /// Uses cache to prevent additional calls to server, beware of making calls with when any user is interacting.
        /// </summary>
        public async Task<string> MakeRequestAsyncWithJWT(string url, HttpMethod method, Newtonsoft.Json.Linq.JObject metadata = null, HttpContent content = null,
            string keyCache = "DEFAULT_REGION", int minutesToCache = 60, bool showPopupMessage = false, bool withLoadingMessage = false, bool useExplicitContentHeader = false, bool useAuthentication = true)
        {
            // Stays null if the GET path throws before any assignment, because the catch below
            // swallows every exception.
            string data = null;

            #region Snippet to use a cache repository
            // Only GETs are read from or written to the cache; every other verb is treated as a
            // change that makes earlier cached reads stale.
            if (method.Equals(HttpMethod.Get))
            {
                // GetObject signals a missing or expired key as an error, and Catch turns that
                // into null so a miss falls through to the network call.
                try
                {
                    //Check in the repository
                    data = await BlobCache.LocalMachine.GetObject<string>(keyCache + '|' + url).Catch(Observable.Return<string>(null)).FirstAsync();

                    //If it does not exist in the cache, make the request to the server
                    if (string.IsNullOrEmpty(data))
                    {
                        // The remote call returns "" rather than null on any failure, so the empty
                        // check below keeps failures out of the cache and lets the next call
                        // retry.
                        data = await MakeRemoteRequestAsyncWithJWT(url, method, metadata, showPopupMessage, withLoadingMessage, useExplicitContentHeader, useAuthentication).ConfigureAwait(false);
                        if (!string.IsNullOrEmpty(data))
                        {
                            // Entries expire after minutesToCache; with the default of 60 a result
                            // is reused for an hour under the same keyCache and url pair.
                            await BlobCache.LocalMachine.InsertObject(keyCache + '|' + url, data, TimeSpan.FromMinutes(minutesToCache));
                        }
                    }
                }
                catch (Exception) { }
            }
            else
            {
                // Here for any post/put/delete request, this means it is supposed to update/delete data then it should invalidate all the possible GET cache requests that might 
                // have been done before.
                // keyCache to recognize between those requests that can be cached (DEFAULT, HISTORIC) but for GET any else will be invalidated
                // when there is any POST/PUT/DELETE request.
                var allKeys = await BlobCache.LocalMachine.GetAllKeys();
                // keyCache is inserted into the pattern unescaped and anchored only at the start,
                // so "DEFAULT_REGION" also clears keys such as "DEFAULT_REGION2|..."; any regex
                // characters in keyCache act as pattern syntax.
                var regex = new System.Text.RegularExpressions.Regex("^(" + keyCache + ")");
                // Where is lazy, so Any and the foreach below each run the regex over allKeys
                // again.
                var matchingKeys = allKeys.Where(x => regex.IsMatch(x));

                if (matchingKeys.Any())
                {
                    foreach (var key in matchingKeys)
                    {
                        //This removed item in asynchronos way
                        BlobCache.LocalMachine.Invalidate(key);
                    }
                }

                // Invalidate calls above are not awaited, so this request can start before the
                // removals finish.
                data = await MakeRemoteRequestAsyncWithJWT(url, method, metadata, showPopupMessage, withLoadingMessage, useExplicitContentHeader, true).ConfigureAwait(false);
            }
            #endregion

            return data;
        }

        /// <summary>
        /// Make a GET, POST, HEAD, PUT or DELETE call to a service
        /// </summary>
        public async Task<string> MakeRemoteRequestAsyncWithJWT(string url, HttpMethod method, JObject jsonObject = null,
            bool showPopupMessage = false, bool withLoadingMessage = false, bool useExplicitContentHeader = false, bool useAuthentication = true)
        {
            // A null body becomes an empty object, so the request always carries at least "{}" as
            // its JSON text.
            if (jsonObject == null)
            {
                jsonObject = new JObject();
            }

            // Serialisation runs on a thread-pool task to keep it off the caller's thread.
            string data = await Task.Factory.StartNew(() =>
            {
                return JsonConvert.SerializeObject(jsonObject);
            }
            ).ConfigureAwait(false);

            HttpResponseMessage message = null;
            Dictionary<string, string> headersRequest = null;
            // By default the client sends an Accept header for JSON; the explicit-header mode
            // below drops it and sends Content-Type as a default request header instead.
            MediaTypeWithQualityHeaderValue mediaTypeHeader = new MediaTypeWithQualityHeaderValue("application/json");
            if (useExplicitContentHeader)
            {
                headersRequest = new Dictionary<string, string>();
                // Content-Type is a content header, which is why MakeRequestAsync adds it with
                // TryAddWithoutValidation rather than the validated Add.
                headersRequest.Add("Content-Type", "application/json");
                mediaTypeHeader = null;
            }
            // The serialised body goes in as stringContent with content left null;
            // MakeRequestAsync uses it only for POST and PUT, so GET and DELETE send no body.
            message = await MakeRequestAsync(url, method, headersRequest, useAuthentication ? new AuthenticationHeaderValue("Bearer", _encodedJWT) : null, mediaTypeHeader,
                        null, new StringContent(data, Encoding.UTF8, "application/json"), showPopupMessage, withLoadingMessage).ConfigureAwait(false);

            try
            {
                // A null message means no network, a timeout or an unsupported verb in
                // MakeRequestAsync; it is folded together with non-success statuses into the empty
                // result below.
                if (message != null && message.IsSuccessStatusCode)
                {
                    return await message.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
            catch
            {
                // A failure while reading the body also yields "", so callers can never tell an
                // empty success body from a failed call.
                return await Task.FromResult("").ConfigureAwait(false);
            }
            return await Task.FromResult("").ConfigureAwait(false);
        }

        /// <summary>
        /// Execute an http query
        /// </summary>
        public virtual async Task<HttpResponseMessage> MakeRequestAsync(string url, HttpMethod method,
            Dictionary<string, string> headers = null,
            AuthenticationHeaderValue authorizationHeader = null,
            MediaTypeWithQualityHeaderValue mediaTypeHeader = null,
            HttpContent content = null,
            StringContent stringContent = null,
            bool showPopupMessage = false,
            bool showLoadingMessage = false)
        {
            // Stays null when offline, when the send throws, or when method is none of GET, POST,
            // PUT or DELETE, because no branch below handles other verbs.
            HttpResponseMessage response = null;

            // The connectivity check runs before any client is created, so an offline call costs
            // no HTTP setup and returns null at once.
            if (await ConnectivityCheckWrapper.IsConnected().ConfigureAwait(false))
            {
                // Every call gets its own client, disposed at the end of the using block, so the
                // default headers set below never leak into another request.
                using (HttpClient client = HttpClientWrapper.CreateNativeHttpClient())
                {
                    if (authorizationHeader != null)
                    {
                        client.DefaultRequestHeaders.Authorization = authorizationHeader;
                    }

                    if (mediaTypeHeader != null)
                    {
                        client.DefaultRequestHeaders.Accept.Add(mediaTypeHeader);
                    }

                    if (headers != null)
                    {
                        foreach (var header in headers)
                        {
                            client.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
                        }
                    }
                    // REQUEST_TIMEOUT (20000 ms) gives each request 20 seconds, after which the pending call throws
                    // and lands in the catch below.
                    var ctHttpRequest = new CancellationTokenSource(Constants.Commons.REQUEST_TIMEOUT);
                    // This restarts the same timeout that the constructor already set, so the
                    // deadline is still REQUEST_TIMEOUT from here.
                    ctHttpRequest.CancelAfter(Constants.Commons.REQUEST_TIMEOUT);

                    try
                    {
                        if (method.Equals(HttpMethod.Get))
                        {
                            response = await client.GetAsync(url, ctHttpRequest.Token).ConfigureAwait(false);
                        }
                        else if (method.Equals(HttpMethod.Post))
                        {
                            // An explicit HttpContent wins over stringContent; the form posts made
                            // through the OAuth2 path and the JSON body from
                            // MakeRemoteRequestAsyncWithJWT reach the wire through these two
                            // parameters.
                            response = await client.PostAsync(url, content ?? stringContent, ctHttpRequest.Token).ConfigureAwait(false);
                        }
                        else if (method.Equals(HttpMethod.Put))
                        {
                            response = await client.PutAsync(url, content ?? stringContent, ctHttpRequest.Token).ConfigureAwait(false);
                        }
                        else if (method.Equals(HttpMethod.Delete))
                        {
                            response = await client.DeleteAsync(url, ctHttpRequest.Token).ConfigureAwait(false);
                        }
                    }
                    catch (Exception)
                    {
                        // A timeout shows the low-connectivity alert only when showLoadingMessage
                        // is set; a timeout without it, and any other failure, falls to the
                        // generic popup when showPopupMessage is set, and otherwise fails silently
                        // with a null response.
                        if (ctHttpRequest.Token.IsCancellationRequested & showLoadingMessage)
                        {
                            Messenger.Publish(new ErrorMessage(this, null, "LowConnectivity", ErrorMessage.AlertType.LowConnectivity));
                        }
                        else if (showPopupMessage)
                        {
                            Messenger.Publish(new ErrorMessage(this, null, "ErrorTimeOut", ErrorMessage.AlertType.Info));
                        }
                    }
                    finally
                    {
                        // Cancelling after the await has finished stops the pending timer from
                        // firing later; it has no effect on a response that has already been
                        // received.
                        if (!ctHttpRequest.Token.IsCancellationRequested) {
                            ctHttpRequest.Cancel();
                        }
                    }
                }
            }
            else
            {
                if (showPopupMessage)
                {
                    // Offline callers get the no-connection alert only when they asked for popups;
                    // the null return is the same either way.
                    Messenger.Publish(new ErrorMessage(this, null, "NetworkError", ErrorMessage.AlertType.NoConnection));
                }
            }

            return response;
        }

        /// <summary>
        /// Make a code authenticated request
        /// </summary>
        public async Task<string> MakeCodeAuthenticatedRequest(string url, HttpMethod method, string country, HttpContent content = null)
        {
            // A new OAuth2 instance is made per call, and it handles token acquisition and the
            // HTTP exchange with the authorization-code flow for the given country.
            OAuth2 auth = new OAuth2();
            string response = await auth.MakeAuthenticateRequest(url, method, OAuth2.Authentication_Type.Authorization_Code, country,
                content).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Uses cache to prevent additional calls to server. Beware of making calls with when any user is interacting.
        /// </summary>
        public virtual async Task<string> MakePasswordAuthenticatedRequest(string url, JobSeeker user, HttpMethod method, string country, HttpContent content = null, 
            string keyCache = "DEFAULT_REGION",
            int minutesToCache = 60, bool showPopupMessage = false, bool withLoadingMessage = false)
        {
            // Repeats the cache-or-invalidate pattern of MakeRequestAsyncWithJWT, but the network
            // leg uses password-flow OAuth2 credentials taken from user.
            string data = null;

            #region Snippet to use a cache repository
            if (method.Equals(HttpMethod.Get))
            {
                try
                {
                    //Check in the repository
                    data = await BlobCache.LocalMachine.GetObject<string>(keyCache + '|' + url).Catch(Observable.Return<string>(null)).FirstAsync();

                    //If it does not exist in the cache, make the request to the server
                    if (string.IsNullOrEmpty(data))
                    {
                        // A null user makes the remote call return null without touching the
                        // network, and that null is not cached.
                        data = await MakePasswordAuthenticatedRequestRemote(url, user, method, country, content, showPopupMessage, withLoadingMessage).ConfigureAwait(false);
                        if (!string.IsNullOrEmpty(data))
                        {
                            await BlobCache.LocalMachine.InsertObject(keyCache + '|' + url, data, TimeSpan.FromMinutes(minutesToCache));
                        }
                    }
                }
                catch { }
            }
            else
            {
                // Here for any post/put/delete request, this means it is supposed to update/delete data then it should invalidate all the possible GET cache requests that might 
                // have been done before.
                // keyCache to recognize between those requests that can be cached (DEFAULT, HISTORIC) but for GET any else will be invalidated
                // when there is any POST/PUT/DELETE request.
                var allKeys = await BlobCache.LocalMachine.GetAllKeys();
                // Same unescaped prefix match as the JWT variant; SendDataToJR posts with the
                // default keyCache and so clears every "DEFAULT_REGION"-prefixed GET cached here.
                var regex = new System.Text.RegularExpressions.Regex("^(" + keyCache + ")");
                var matchingKeys = allKeys.Where(x => regex.IsMatch(x));

                if (matchingKeys.Any())
                {
                    foreach (var key in matchingKeys)
                    {
                        //This removed item in asynchronos way
                        BlobCache.LocalMachine.Invalidate(key);
                    }
                }

                data = await MakePasswordAuthenticatedRequestRemote(url, user, method, country, content, showPopupMessage, withLoadingMessage).ConfigureAwait(false);
            }
            #endregion

            return data;
        }

        /// <summary>
        /// Calls OAuth2's password flow with the user's identifier and stored password, and returns
        /// null when user is null.
        /// </summary>
        public async Task<string> MakePasswordAuthenticatedRequestRemote(string url, JobSeeker user, HttpMethod method, string country, HttpContent content = null, bool showPopupMessage = false, bool withLoadingMessage = false)
        {
            OAuth2 auth = new OAuth2();
            string response = null;
            if (user != null)
            {
                // The server UserId is preferred; an anonymous or freshly built jobseeker without
                // one falls back to Email as the login name.
                string userId = string.IsNullOrEmpty(user.UserId) ? user.Email : user.UserId;
                string password = user.Password;

                response = await auth.MakeAuthenticateRequest(url, method, OAuth2.Authentication_Type.Password, country, content, userId , password, showPopupMessage, withLoadingMessage).ConfigureAwait(false);
            }
            return response;
        }

        /// <summary>
        /// Static so that every client instance shares it; a count of one makes it an async mutex
        /// around GetOrSubscribeJobseeker.
        /// </summary>
        static readonly SemaphoreSlim _subscribeLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Get a Jobseeker if exists, if doesnt exist creates it, persist it and return it
        /// It uses the Url for native apps
        /// </summary>
        /// <returns>The jobseeker.</returns>
        public virtual async Task<JobSeeker> GetOrSubscribeJobseeker(string country, string referrer = null)
        {
            // The search and its promoted list ask at the same time; one at a time, so a first use
            // subscribes one anonymous jobseeker rather than one each.
            await _subscribeLock.WaitAsync().ConfigureAwait(false);
            // Release in the finally block keeps an exception in the repository, subscription or
            // push sync from leaving the lock held and blocking every later caller.
            try
            {
                JobSeeker oJobseeker = await RepositoryFactory.GetJobSeekerRepository().GetJobSeekerByCountry(country).ConfigureAwait(false);

                // Only when no jobseeker is stored for the country is a blank one subscribed
                // remotely; that call also replaces whatever is in the repository.
                JobSeeker retJobseeker = oJobseeker ?? await SubscribeUserRemotely(country, referrer, new JobSeeker(), "").ConfigureAwait(false);

                // Push registration runs only with a device token, a jobseeker and an
                // unsynchronised flag; SendDataToJR sets the flag after a non-null reply, so it
                // normally happens once per jobseeker.
                if (!string.IsNullOrEmpty(DeviceInfo.DeviceTokenForPush) && retJobseeker != null && !retJobseeker.NotificationSynchronized)
                {
                    // DeviceInfo.Platform is passed as the objectID parameter, so the platform
                    // name is what the server receives as "objectidpush".
                    await SendDataToJR(retJobseeker, country, DeviceInfo.DeviceTokenForPush, DeviceInfo.Platform);
                }

                return retJobseeker;
            }
            finally
            {
                _subscribeLock.Release();
            }
        }

        /// <summary>
        /// Reads only from the local repository and makes no network call; it returns null when
        /// nothing is stored for the country.
        /// </summary>
        public virtual async Task<JobSeeker> GetJobseeker(string country)
        {
            JobSeeker oJobseeker = await RepositoryFactory.GetJobSeekerRepository().GetJobSeekerByCountry(country).ConfigureAwait(false);

            return oJobseeker;
        }

        /// <summary>
        /// Reads the VisitUUID from the most recent password-flow token stored for the country, and
        /// asks OAuth2 for a new token only when none is stored.
        /// </summary>
        public virtual async Task<string> GetVisitUUID(string country)
        {
            //We use UserToken in Password to get VisitUUID
            UserToken userToken = await RepositoryFactory.GetUserTokenRepository().GetLastUserToken(OAuth2.Authentication_Type.Password.ToString().ToLower(), country)
                .ConfigureAwait(false);
            // The token type key is the enum name lowercased, so Authentication_Type.Password is
            // looked up as "password".
            if (userToken == null)
            {
                JobSeeker jobSeeker = await GetJobSeekerLocallyByCountry(country).ConfigureAwait(false);

                // "defaultUserId" marks the no-jobseeker case and becomes null in the call below,
                // so OAuth2 receives no user id rather than that text.
                string userId = jobSeeker != null ? (String.IsNullOrEmpty(jobSeeker.UserId) ? jobSeeker.Email : jobSeeker.UserId) : "defaultUserId";
                OAuth2 auth = new OAuth2();
                userToken = await auth.UpdateAccessToken(OAuth2.Authentication_Type.Password, country, userId.Equals("defaultUserId") ? null : userId, null);
            }
            // "emptyVisitUUID" is returned instead of null, so callers always get a non-null
            // string.
            return userToken != null ? userToken.VisitUUID : "emptyVisitUUID";
        }

        /// <summary>
        /// Check if a location is valid or not
        /// </summary>
        public async Task<bool> IsAValidLocation(string location, string country)
        {
            GeoLocation result = null;
            // The location is lowercased and URL-encoded before it goes into the URL, and results
            // are cached under "location-valid" for 600 minutes (ten hours).
            string response = await MakeRequestAsyncWithJWT(URLBuilder.BuildLocationSearchApiUrl(country, WebUtility.UrlEncode(location.ToLower())), HttpMethod.Get, null, null, "location-valid", 600, false, false, false).ConfigureAwait(false);
            if (!string.IsNullOrEmpty(response))
            {
                // Deserialisation runs on a thread-pool task; a JSON body of "null" yields a null
                // object, and that location counts as invalid.
                result = await Task.Factory.StartNew(() =>
                {
                    return JsonConvert.DeserializeObject<GeoLocation>(response);
                }
                ).ConfigureAwait(false);
            }

            // Any failed or empty response also returns false, so offline use reports every
            // location as invalid.
            return result != null;
        }

        /// <summary>
        /// Same lookup as GetJobseeker.
        /// </summary>
        public async Task<JobSeeker> GetJobSeekerLocallyByCountry(string country)
        {
            JobSeeker jobseeker = await GetJobseeker(country).ConfigureAwait(false);
            return jobseeker;
        }

        /// <summary>
        /// Wipes every stored jobseeker, saved search and token, and the whole blob cache, whatever
        /// country is passed.
        /// </summary>
        public async Task RemoveJobSeekerData(string country)
        {
            await RepositoryFactory.GetJobSeekerRepository().Clear().ConfigureAwait(false);
            await RepositoryFactory.GetJobSeekerStatementRepository().Clear().ConfigureAwait(false);
            await RepositoryFactory.GetUserTokenRepository().Clear().ConfigureAwait(false);
            // The full cache is cleared because cached GETs were made with the credentials that
            // have just been removed.
            await BlobCache.LocalMachine.InvalidateAll();
        }

        /// <summary>
        /// Subscribe an anonymous user remotely
        /// It uses the Url for native apps
        /// </summary>
        /// <returns>The jobseeker.</returns>
        public virtual async Task<JobSeeker> SubscribeUserRemotely(string country, string referrer, JobSeeker jobseeker, string source = "")
        {
            // Posts device data to the subscription endpoint with the authorization-code flow,
            // then stores the server's jobseeker as the only local one.
            JobSeekerResult oJobSeekerResult = null;

            string password = "";
            if (jobseeker.Password != null)
            {
                password = jobseeker.Password;
            }

            // For the blank jobseeker from GetOrSubscribeJobseeker both fields are empty, so the
            // URL is built with an empty user id.
            string userId = string.IsNullOrEmpty(jobseeker.UserId) ? jobseeker.Email : jobseeker.UserId;

            Dictionary<string, string> postData = new Dictionary<string, string>();
            postData.Add("osversion", DeviceInfo.OsVersion);
            postData.Add("deviceid", DeviceInfo.PhoneId);
            postData.Add("devicemodel", DeviceInfo.PhoneModel);
            postData.Add("deviceplatform", DeviceInfo.Platform);
            // Password, referrer and signup source are sent only when non-empty, so an anonymous
            // subscription posts just the four device fields.
            if (!string.IsNullOrEmpty(password))
            {
                postData.Add("password", password);
            }
            if (!string.IsNullOrEmpty(referrer))
            {
                postData.Add("referrer", referrer);
            }
            if (!string.IsNullOrEmpty(source))
            {
                postData.Add("signupreferrer", source);
            }

            string response = await MakeCodeAuthenticatedRequest(URLBuilder.BuildSubscriptionApiUrl(country, userId),
                HttpMethod.Post, country, new FormUrlEncodedContent(postData)).ConfigureAwait(false);

            try
            {
                if (!string.IsNullOrEmpty(response))
                {
                    oJobSeekerResult = await Task.Factory.StartNew(() =>
                    {
                        return JsonConvert.DeserializeObject<JobSeekerResult>(response);
                    }
                    ).ConfigureAwait(false);
                }
            }
            catch
            {
                //Try with Invariant Culture
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
                // The retry parses the same text again after setting the default thread culture to
                // invariant; a second failure propagates to the caller.
                oJobSeekerResult = await Task.Factory.StartNew<JobSeekerResult>(() =>
                {
                    return JsonConvert.DeserializeObject<JobSeekerResult>(response);
                }
                ).ConfigureAwait(false);
            }

            // A null response leaves the caller's jobseeker unchanged and persists nothing; any
            // non-null response, even one that did not deserialise, replaces it with a new object.
            if (response != null)
            {
                JobSeeker originalJobseeker = jobseeker;
                jobseeker = new JobSeeker();
                

                // Without a parsed result the new jobseeker keeps only the dates and acquisition
                // flag set below, and is still stored.
                if (oJobSeekerResult != null)
                {
                    jobseeker.UserId = oJobSeekerResult.JobSeeker.UserId;
                    jobseeker.Email = oJobSeekerResult.JobSeeker.email;
                    jobseeker.Country = country;
                    jobseeker.Password = oJobSeekerResult.JobSeeker.Password;
                    jobseeker.PostgresId = oJobSeekerResult.JobSeeker.PostgresId;
                    try
                    {
                        // Both dates are parsed from the server's text with the current culture;
                        // on failure the default thread culture is switched to invariant and
                        // parsing is attempted once more.
                        jobseeker.JobAlertLastClickDateTime = Convert.ToDateTime(oJobSeekerResult.JobSeeker.JobAlertLastClickDateTime);
                        jobseeker.JobAlertPreviousClickDateTime = Convert.ToDateTime(oJobSeekerResult.JobSeeker.JobAlertPreviousClickDateTime);
                    }
                    catch
                    {
                        //Try with Invariant Culture
                        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
                        jobseeker.JobAlertLastClickDateTime = Convert.ToDateTime(oJobSeekerResult.JobSeeker.JobAlertLastClickDateTime);
                        jobseeker.JobAlertPreviousClickDateTime = Convert.ToDateTime(oJobSeekerResult.JobSeeker.JobAlertPreviousClickDateTime);
                    }

                    // Profile fields the server does not return are carried over from the caller's
                    // object, so a re-subscription keeps name, surname and photo.
                    if (originalJobseeker != null)
                    {
                        jobseeker.Name = originalJobseeker.Name;
                        jobseeker.Surname = originalJobseeker.Surname;
                        jobseeker.PhotoURL = originalJobseeker.PhotoURL;
                    }
                }

                // All three timestamps start at the same UTC instant of creation.
                jobseeker.LastDateTimeStatementsCheck = jobseeker.LastDateTimeSyncronization = jobseeker.CreationDate = DateTime.UtcNow;
                // A referrer sent in the subscription counts as already reported, so acquisition
                // is marked synchronised only when one was present.
                jobseeker.AcquisitionSynchronized = !string.IsNullOrEmpty(referrer);

                //Remove first possible JobSeekers
                await RepositoryFactory.GetJobSeekerRepository().Clear().ConfigureAwait(false);
                // Clear before Insert keeps at most one jobseeker in the repository, across all
                // countries.
                await RepositoryFactory.GetJobSeekerRepository().Insert(jobseeker).ConfigureAwait(false);
                // Cached responses belonged to the previous identity, so the whole cache is
                // dropped once the new jobseeker is stored.
                await BlobCache.LocalMachine.InvalidateAll();
            }

            return jobseeker;
        }

        /// <summary>
        /// Returns the connectivity state, publishing the no-connection alert when offline and
        /// pushMessage is true.
        /// </summary>
        public async Task<bool> IsConnected(bool pushMessage = false)
        {
            var isConnected = await ConnectivityCheckWrapper.IsConnected().ConfigureAwait(false);
            if (!isConnected)
            {
                if (pushMessage)
                {
                    Messenger.Publish(new ErrorMessage(this, null, "NetworkError", ErrorMessage.AlertType.NoConnection));
                }
                return false;
            }
            return true;
        }

        public async Task<string> GetCountryCodeFromIp()
        {
            // The body of this GET is used as plain text inside the next URL; both lookups are
            // cached under "countries-valid-ip".
            string response = await MakeRequestAsyncWithJWT("https://api.ipify.org", HttpMethod.Get, null, null, "countries-valid-ip", 60, 
                false, false, false).ConfigureAwait(false);

            // "un" is returned when either lookup fails or comes back empty.
            string country = "un";
            if (!string.IsNullOrEmpty(response))
            {
                // The reverse lookup is cached for 1440 minutes (one day), while the address
                // lookup above is cached for 60.
                response = await MakeRequestAsyncWithJWT(URLBuilder.BuildCountriesReverseIpApiUrl(response), HttpMethod.Get, null, null, "countries-valid-ip", 1440,
                    false, false, false).ConfigureAwait(false);

                if (!string.IsNullOrEmpty(response))
                {
                    var resultJson = JObject.Parse(response);
                    // The ISO code is lowercased, so "ES" becomes "es" to match the lowercase
                    // country codes used elsewhere.
                    country = resultJson["iso_code"].ToString().ToLower();
                }
            }

            return country;
        }

        public async Task<JobSeeker> GetJobSeekerByEmail(string country, string email, bool persistData = false, bool checkUserConfirmed = false)
        {
            JobSeekerResult serviceResult = new JobSeekerResult();
            JobSeeker retValue = null;

            // A stored or freshly subscribed jobseeker is needed because its credentials
            // authenticate the lookup below.
            JobSeeker oJobseeker = await GetOrSubscribeJobseeker(country).ConfigureAwait(false);

            // Cached under "user-email" for one minute, so repeated lookups of the same address
            // within that minute reuse the answer.
            string response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerSignInWitCredentialApiUrl(country, email), oJobseeker, HttpMethod.Get, country,
                null, "user-email", 1, false, false).ConfigureAwait(false);

            // A null response leaves retValue null; an empty one gives a blank JobSeeker unless
            // the default result below already holds data.
            if (response != null)
            {
                retValue = new JobSeeker();

                if (!string.IsNullOrEmpty(response))
                {
                    serviceResult = await Task.Factory.StartNew<JobSeekerResult>(() =>
                    {
                        return JsonConvert.DeserializeObject<JobSeekerResult>(response);
                    }
                    ).ConfigureAwait(false);
                }
            }

            if (serviceResult.JobSeeker != null)
            {
                retValue.UserId = serviceResult.JobSeeker.UserId;
                retValue.Email = serviceResult.JobSeeker.email;
                retValue.IsConfirmed = serviceResult.JobSeeker.IsConfirmed;
                retValue.IsRegistered = serviceResult.JobSeeker.IsRegistered;
                retValue.Password = serviceResult.JobSeeker.Password;
                retValue.JobAlertLastClickDateTime = Convert.ToDateTime(serviceResult.JobSeeker.JobAlertLastClickDateTime);
                retValue.JobAlertPreviousClickDateTime = Convert.ToDateTime(serviceResult.JobSeeker.JobAlertPreviousClickDateTime);
                retValue.Country = country;
                retValue.PostgresId = serviceResult.JobSeeker.PostgresId;

                // With persistData the server data either refreshes the stored record or is
                // inserted as a new one.
                if (persistData)
                {
                    if (checkUserConfirmed)
                    {
                        // The confirmed flag is written to the stored jobseeker, while its name
                        // and photo flow back into the returned copy.
                        JobSeeker existingJobSeeker = await RepositoryFactory.GetJobSeekerRepository().GetJobSeekerByEmail(email);
                        existingJobSeeker.IsConfirmed = retValue.IsConfirmed;
                        retValue.Name = existingJobSeeker.Name;
                        retValue.PhotoURL = existingJobSeeker.PhotoURL;
                        RepositoryFactory.GetJobSeekerRepository().Update(existingJobSeeker).ConfigureAwait(false);
                    }
                    else
                    {
                        RepositoryFactory.GetJobSeekerRepository().Insert(retValue).ConfigureAwait(false);
                    }

                }
            }

            // Each server search is compared with the local saved searches on What and Where,
            // ignoring case in the current culture, and only pairs with no local match are
            // inserted.
            if (serviceResult.jobSeekerSearches != null)
            {
                int j = 0;
                // Local searches are read once before the loop, so searches inserted during it are
                // not in this list.
                List<JobSeekerStatement> localsearches = await GetLocalSearches(country).ConfigureAwait(false);

                foreach (var jobSeekerSearch in serviceResult.jobSeekerSearches)
                {
                    if (persistData)
                    {
                        bool searchExists = false;
                        foreach (var search in localsearches)
                        {
                            if (string.Equals(search.What, jobSeekerSearch.what, StringComparison.CurrentCultureIgnoreCase) && string.Equals(search.Where, jobSeekerSearch.where, StringComparison.CurrentCultureIgnoreCase))
                            {
                                searchExists = true;
                                break;
                            }
                        }
                        if (!searchExists)
                        {
                            RepositoryFactory.GetJobSeekerStatementRepository().Insert(Converter.JobSeekerSearchtoJobSeekerStatement(jobSeekerSearch, country, serviceResult.JobSeeker.UserId)).ConfigureAwait(false);
                        }
                    }
                    j++;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Registers the push token with the server through a password-authenticated POST, which
        /// also invalidates every "DEFAULT_REGION"-prefixed cached GET.
        /// </summary>
        private async Task<bool> SendDataToJR(JobSeeker user, string country, string deviceId, string objectID = "android")
        {
            bool bResult = false;

            Dictionary<string, string> postData = new Dictionary<string, string>();
            postData.Add("devicetokenforpush", deviceId);
            postData.Add("objectidpush", objectID);

            var response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildNotificationPushApiUrl(country), user, HttpMethod.Post, country, new FormUrlEncodedContent(postData)).ConfigureAwait(false);
            if (response != null)
            {
                // An empty objectID still returns true after a non-null reply, but the jobseeker
                // is not marked synchronised, so the sync is attempted again on the next
                // GetOrSubscribeJobseeker.
                if (!string.IsNullOrEmpty(objectID))
                {
                    user.NotificationSynchronized = true;
                    RepositoryFactory.GetJobSeekerRepository().Update(user).ConfigureAwait(false);
                }
                bResult = true;
            }
            return bResult;
        }


        /// <summary>
        /// Returns every saved search stored locally for the country and makes no network call.
        /// </summary>
        public async Task<List<JobSeekerStatement>> GetLocalSearches(string country)
        {
            var retLocalSearches = await RepositoryFactory.GetJobSeekerStatementRepository().GetAllByCountry(country).ConfigureAwait(false);

            return retLocalSearches;
        }


    }
}
