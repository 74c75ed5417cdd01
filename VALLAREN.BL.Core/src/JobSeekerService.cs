/*
 * Keeps a job seeker's account and saved searches in step between a remote REST service and the
 * local repositories and cache. Most public operations first get a local JobSeeker, either from
 * the repository or through GetOrSubscribeJobseeker. That user's credentials authenticate a
 * form-encoded request to a URL from URLBuilder, and the JSON reply is deserialized into
 * JobSeekerResult or a search list. A reply carrying a job seeker and searches is copied into the
 * JobSeeker and JobSeekerStatement repositories, and the merge path clears the stored statements
 * before inserting the new ones. Remote searches are fetched at most once per day, gated by
 * LastDateTimeStatementsCheck; otherwise local statements are returned after repeated duplicate
 * removal.
 */
namespace VALLAREN.BL.Core
{
    using Akavache;
    using Core;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;

    /// <summary>
    /// Service over the inherited authenticated REST helpers. It holds no fields of its own, so all
    /// state it shares between calls lives in the repositories, the Akavache LocalMachine cache and
    /// the JobSeeker records it loads and updates.
    /// </summary>
    public class JobSeekerService : JRBaseRestClient, IJobSeekerService
    {
        // return a list of the recent presisted searches from aks db
        public async Task<ObservableCollectionFast<JobSeekerSearchesObjectView>> GetLastSearchesFromCacheByCountry(string country)
        {
            // Reads every JobSeekerStatement kept in the Akavache LocalMachine cache. After either
            // merge request calls InvalidateAll, this finds nothing until statements are cached
            // again.
            var _statements = await BlobCache.LocalMachine.GetAllObjects<JobSeekerStatement>();
            // Sorts newest LastUpdateDateTime first, then maps each statement to a view with What
            // and Where in title case and NewJob carried over.
            var lastSearches = new ObservableCollectionFast<JobSeekerSearchesObjectView>(_statements.ToList().OrderByDescending(arg => arg.LastUpdateDateTime).ToList().Select(x => new JobSeekerSearchesObjectView(x.Id, x.What.ToTitleCase(), x.Where.ToTitleCase(), x.NewJob)).ToList());
            return lastSearches;
        }
        private async Task<JobSeekerResult> MergeUserAndSearchByShortId(string country, string shortId, JobSeeker user)
        {
            // Stays null when the server sends an empty body, and the caller's merge step treats
            // null as nothing to merge.
            JobSeekerResult result = null;
            var searchParams = new Dictionary<string, string>
                {
                    { "shortId", shortId }
                };
            // The short id is sent as a form field to the merge resource, authenticated with the
            // given local user.
            string response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerMergeResource(country), user, HttpMethod.Post, country, new FormUrlEncodedContent(searchParams)).ConfigureAwait(false);
            // The whole LocalMachine cache is dropped once the server has answered, so cached
            // statements from before the merge are not read again.
            BlobCache.LocalMachine.InvalidateAll();
            if (!string.IsNullOrEmpty(response))
            {
                // JSON is parsed on a separate task so a large reply is not deserialized on the
                // calling context.
                var serviceResult = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<JobSeekerResult>(response)).ConfigureAwait(false);
                result = serviceResult;
            }
            return result;
        }

        /// <summary>
        /// Same flow as the short-id merge, but posts an email field to the sign-in resource
        /// instead of the merge resource.
        /// </summary>
        private async Task<JobSeekerResult> MergeUserAndSearchByEmail(string country, string email, JobSeeker user)
        {
            JobSeekerResult result = null;
            var searchParams = new Dictionary<string, string>
                {
                    { "email", email }
                };
            string response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerSignInApiUrl(country), user, HttpMethod.Post, country, new FormUrlEncodedContent(searchParams)).ConfigureAwait(false);
            // Dropping the cache here has the same reason as in the short-id merge.
            BlobCache.LocalMachine.InvalidateAll();

            if (!string.IsNullOrEmpty(response))
            {
                var serviceResult = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<JobSeekerResult>(response)).ConfigureAwait(false);
                result = serviceResult;
            }
            return result;
        }

        public async Task<bool> MergeJobSeekerUserByShortId(string country, string shortId)
        {
            var bResult = false;
            // An empty country or short id skips every remote call and returns false.
            if (!string.IsNullOrEmpty(country) && !string.IsNullOrEmpty(shortId))
            {
                // Gets the local user, or subscribes one, so the merge request has credentials.
                // The server reply is then written into that same user by MergeJobSeekerUser.
                JobSeeker user = await GetOrSubscribeJobseeker(country, null).ConfigureAwait(false);
                var serviceResult = await MergeUserAndSearchByShortId(country, shortId, user).ConfigureAwait(false);
                var bRes= await MergeJobSeekerUser(country, serviceResult, user).ConfigureAwait(false);
                return bRes;
            }
            return bResult;
        }

        public async Task<bool> UpdateJobseekerAcquisitionInfoByCountry(string country, string referrer)
        {
            JobSeeker user = await GetOrSubscribeJobseeker(country, referrer).ConfigureAwait(false);

            var searchParams = new Dictionary<string, string>
                {
                    { "referrer", referrer }
                };
            // The URL identifies the user by UserId, falling back to Email while no UserId has
            // been assigned. The extra "user-email" argument is passed to the base request helper
            // as it stands.
            string response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerUpdateAcquistion(country, string.IsNullOrEmpty(user.UserId) ? user.Email : user.UserId), user, HttpMethod.Post, country, new FormUrlEncodedContent(searchParams), "user-email").ConfigureAwait(false);

            if (!string.IsNullOrEmpty(response))
            {
                var serviceResult = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<JobSeekerResult>(response)).ConfigureAwait(false);
                // Any reply that parses to a non-null result counts as synchronized. The content
                // of the result is not inspected.
                if (serviceResult != null)
                {

                    user.AcquisitionSynchronized = true;

                }

            }


            // This call can only set the flag to true. If the request fails, the result is
            // whatever the flag held when the user was loaded.
            return user.AcquisitionSynchronized;
        }

        public async Task<bool> MergeJobSeekerUserByEmail(string country, JobSeeker userDTO, string referrer = "", string source = "", bool subscribeUser = false)
        {
            // Prefers the most recently listed unregistered (anonymous) local job seeker as the
            // merge target, so its searches move to the account tied to userDTO.
            var jobseekers = await Utils.RepositoryFactory.GetJobSeekerRepository().GetAll();
            JobSeeker user = jobseekers?.Where(x => x.IsRegistered == false)?.LastOrDefault();

            if (user == null)
            {
                // Without an anonymous user, the current user for the country is used or created
                // instead.
                user = await GetOrSubscribeJobseeker(country, null).ConfigureAwait(false);
            }
            // Remote subscription only happens when asked for and the email at least contains an
            // "@". For example, "a@b" passes, while null or "ab" skip it.
            if (subscribeUser && userDTO != null && userDTO.Email != null && userDTO.Email.Contains("@"))
            {
                await SubscribeUserRemotely(country, referrer, userDTO, source);
            }

            // A null DTO returns false, and no merge request is sent.
            if (userDTO == null)
            {
                return await Task.FromResult(false);
            }

            // The reply is kept until the profile fields below are copied, then MergeJobSeekerUser
            // persists both together with one Update.
            var js = await MergeUserAndSearchByEmail(country, userDTO.Email, user).ConfigureAwait(false);

            //copy name, surname and photo before storing other user info in db
            if (userDTO != null && user != null)
            {
                user.Name = userDTO.Name;
                user.Surname = userDTO.Surname;
                user.PhotoURL = userDTO.PhotoURL;
            }
            return await MergeJobSeekerUser(country, js, user).ConfigureAwait(false);
        }

        public async Task SendPasswordWithEmailForgotten(string country, string email)
        {
            JobSeeker user = await GetOrSubscribeJobseeker(country, null).ConfigureAwait(false);

            var searchParams = new Dictionary<string, string>
                {
                    { "email", email }
                };
            // Asks the server to send a password-reset email for the given address, authenticating
            // with the current local user.
            MakePasswordAuthenticatedRequest(URLBuilder.BuildForgotPasswordApiUrl(country), user, HttpMethod.Post, country, new FormUrlEncodedContent(searchParams), "user-email").ConfigureAwait(false);

        }

        /// <summary>
        /// MergeJobSeekerUser
        /// </summary>
        /// <param name="serviceResult">JobSeekerResult</param>
        /// <returns>bool</returns>
        private async Task<bool> MergeJobSeekerUser(string country, JobSeekerResult serviceResult, JobSeeker user)
        {
            // True only when the server returned a job seeker whose UserId differs from the local
            // one, meaning the local record took on a new identity. A reply that only refreshes
            // searches returns false.
            bool result = false;
            if (serviceResult != null)
            {
                // A null user gets a fresh record inserted first, so the Update below has a stored
                // row to change.
                if (user == null)
                {
                    user = new JobSeeker();
                    await Utils.RepositoryFactory.GetJobSeekerRepository().Insert(user).ConfigureAwait(false);
                }

                if (serviceResult.JobSeeker != null && serviceResult.JobSeeker.UserId != user.UserId)
                {
                    // Identity, credentials and confirmation state are all replaced by the
                    // server's values. The country is taken from the request, because the reply
                    // does not supply it here.
                    user.UserId = serviceResult.JobSeeker.UserId;

                    user.Email = serviceResult.JobSeeker.email;

                    user.PostgresId = serviceResult.JobSeeker.PostgresId;
                    user.IsConfirmed = serviceResult.JobSeeker.IsConfirmed;
                    user.IsRegistered = serviceResult.JobSeeker.IsRegistered;
                    user.Password = serviceResult.JobSeeker.Password;
                    user.Country = country;
                    // The click times arrive as values that Convert.ToDateTime turns into
                    // DateTime. A null value becomes DateTime.MinValue.
                    user.JobAlertLastClickDateTime = Convert.ToDateTime(serviceResult.JobSeeker.JobAlertLastClickDateTime);
                    user.JobAlertPreviousClickDateTime = Convert.ToDateTime(serviceResult.JobSeeker.JobAlertPreviousClickDateTime);
                    result = true;
                    // Stored user tokens are cleared after an identity change, so later requests
                    // cannot reuse tokens issued for the previous UserId.
                    await Utils.RepositoryFactory.GetUserTokenRepository().Clear().ConfigureAwait(false);

                }
                // The user is saved whenever a result exists, even if the identity did not change,
                // so copied profile fields such as name and photo persist.
                await Utils.RepositoryFactory.GetJobSeekerRepository().Update(user).ConfigureAwait(false);
                if (serviceResult.jobSeekerSearches != null)
                {
                    // Local statements are replaced rather than merged. If the reply has a
                    // searches list, even an empty one, every existing statement is deleted first.
                    await Utils.RepositoryFactory.GetJobSeekerStatementRepository().Clear().ConfigureAwait(false);
                    // Keeps the first search of each radius, what and where combination. For
                    // example, two "nurse" in "Lyon" entries with radius 10 and one with radius 20
                    // store two statements.
                    foreach (var prop in serviceResult.jobSeekerSearches.GroupBy(p => new { p.radius, p.what, p.where })
                                                                        .Select(g => g.First())
                                                                        .ToList())
                    {
                        await Utils.RepositoryFactory.GetJobSeekerStatementRepository().Insert(Converter.JobSeekerSearchtoJobSeekerStatement(prop, country, serviceResult.JobSeeker.UserId)).ConfigureAwait(false);
                    }
                }
            }

            return result;
        }



        private async Task<ObservableCollectionFast<JobSeekerSearchesObjectView>> GetRemoteRecentSearches(JobSeeker user, string country)
        {

            // The same UserId-or-Email choice as elsewhere selects whose searches the server
            // lists.
            var useremail = string.IsNullOrEmpty(user.UserId) ? user.Email : user.UserId;
            string response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerSearchApiUrl(country, useremail), user, HttpMethod.Get, country, null, "my-searches").ConfigureAwait(false);
            ObservableCollectionFast<JobSeekerSearchesObjectView> searchesDTO = new ObservableCollectionFast<JobSeekerSearchesObjectView>();

            if (!string.IsNullOrEmpty(response))
            {
                var serviceResults = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<List<JobSeekerSearch>>(response)).ConfigureAwait(false);

                // Ids count down from the list size, so for 3 searches the views get ids 2, 1 and
                // 0 in server order. Later entries in the list get lower ids.
                int iCount = serviceResults?.Count ?? 0;
                foreach (JobSeekerSearch obj in serviceResults)
                {
                    iCount--;
                    // NewJob is left empty, because this listing only serves to locate a search's
                    // position.
                    searchesDTO.Add(new JobSeekerSearchesObjectView(iCount, obj.what, obj.where,""));
                }
            }
            return searchesDTO;
        }

        public async Task<ObservableCollectionFast<JobSeekerSearchesObjectView>> MergeMySearchesAndNewJob(string country, ObservableCollectionFast<JobSeekerSearchesObjectView> listRemoteSearchesWithNew)
        {
            ObservableCollectionFast<JobSeekerSearchesObjectView> results = new ObservableCollectionFast<JobSeekerSearchesObjectView>();
            bool duplicatesRemoved = false;
            // Each pass deletes one statement per duplicated what and where pair, so the loop
            // repeats until a pass finds none. Three copies of one pair take three passes: two
            // deletions, then a pass that returns false.
            do
            {
                duplicatesRemoved = await RemoveDuplicatedJobSeekerStatement(country);
            }
            while (duplicatesRemoved);
            List<JobSeekerStatement> localSearches = await GetLocalSearches(country).ConfigureAwait(false);
            foreach (var localSearch in localSearches)
            {
                foreach (var remoteSearch in listRemoteSearchesWithNew)
                {
                    // What and where are matched ignoring case via ToLower, so "Nurse" and "nurse"
                    // match. Only the first matching remote entry is used, because of the break
                    // below.
                    if (localSearch.What.ToLower() == remoteSearch.SearchWhat.ToLower() && localSearch.Where.ToLower() == remoteSearch.SearchWhere.ToLower())
                    {                    //skip items already updated today
                        if ((DateTime.UtcNow.Day == localSearch.LastUpdateDateTime.Day) && (DateTime.UtcNow.Month == localSearch.LastUpdateDateTime.Month))
                        {
                            continue;
                        }
                        // Copies the server's new-job value onto the local statement and stamps it
                        // with the current UTC time.
                        localSearch.NewJob = remoteSearch.NewJob;
                        localSearch.LastUpdateDateTime = DateTime.UtcNow;
                        Utils.RepositoryFactory.GetJobSeekerStatementRepository().Update(localSearch).ConfigureAwait(false);
                        break;
                    }
                }
                // The result always has exactly one view per local statement, in local order.
                // Remote searches with no local match are dropped.
                results.Add(new JobSeekerSearchesObjectView(localSearch.Id, localSearch.What, localSearch.Where, localSearch.NewJob));
            }

            //renov date
            var jobseeker = await GetJobseeker(country).ConfigureAwait(false);
            // Stamping the check time holds off the next remote fetch in
            // GetRecentSearchesByCountryWithNewJob for at least a day.
            jobseeker.LastDateTimeStatementsCheck = DateTime.UtcNow;
            Utils.RepositoryFactory.GetJobSeekerRepository().Update(jobseeker).ConfigureAwait(false);
            return results;
        }

        private async Task<bool> RemoveDuplicatedJobSeekerStatement(string country)
        {
            var localSearches = await GetLocalSearches(country).ConfigureAwait(false);
            // Grouping uses exact, case-sensitive What and Where, unlike the case-insensitive
            // matching in MergeMySearchesAndNewJob.
            var dupes = localSearches.GroupBy(x => new { x.What, x.Where })
                                         .Where(g => g.Count() > 1)
                                         .ToArray();

            // delete dupes
            if (dupes.Any())
            {
                foreach (var dupeList in dupes)
                {
                    // Within each duplicated pair, the statement whose NewJob sorts lowest is
                    // deleted, with null sorting as an empty string. So a copy that has a NewJob
                    // value is kept over one without.
                    var itemToDelete = localSearches.OrderBy(x => x.NewJob ?? "").FirstOrDefault(x => x.What == dupeList.Key.What && x.Where == dupeList.Key.Where);
                    if (itemToDelete != null)
                        await Utils.RepositoryFactory.GetJobSeekerStatementRepository().Delete(itemToDelete).ConfigureAwait(false);
                }
                // True tells the caller the list changed and another pass is needed.
                return true;
            }

            return false;
        }
        public async Task<JobSeeker> SubscribeJobSeekerByCountry(string country, string referrer, string source, JobSeeker user)
        {
            var jobseekers = await Utils.RepositoryFactory.GetJobSeekerRepository().GetAll();
            // The anonymous user is looked up before the remote subscription runs, so the lookup
            // sees the local records as they were before subscribing.
            JobSeeker userAnonymous = jobseekers?.Where(x => x.IsRegistered == false)?.LastOrDefault();

            JobSeeker result = await SubscribeUserRemotely(country, referrer, user, source).ConfigureAwait(false);
            if (userAnonymous != null)
            {
                // Uses the anonymous user's credentials to post the new email to the sign-in
                // resource, which ties the anonymous searches to the subscribed account.
                MergeUserAndSearchByEmail(country, user.Email, userAnonymous);
            }
            return result;
        }
        /// <summary>
        /// GetRemoteRecentSearchesByCountryWithNewJob
        /// </summary>
        /// <param name="country">string</param>
        /// <param name="user">JobSeeker</param>
        /// <returns></returns>
        private async Task<ObservableCollectionFast<JobSeekerSearchesObjectView>> GetRemoteRecentSearchesByCountryWithNewJob(string country, JobSeeker user)
        {
            var useremail = string.IsNullOrEmpty(user.UserId) ? user.Email : user.UserId;
            // Uses the base class's remote request variant, and the reply is deserialized straight
            // into view objects that already carry NewJob values.
            string response = await MakePasswordAuthenticatedRequestRemote(URLBuilder.BuildJobseekerSearchWithNewApiUrl(country, useremail), user, HttpMethod.Get, country, null).ConfigureAwait(false);
            ObservableCollectionFast<JobSeekerSearchesObjectView> searchesDTO = new ObservableCollectionFast<JobSeekerSearchesObjectView>();

            if (!string.IsNullOrEmpty(response))
            {
                // A non-empty reply replaces the empty default collection. An empty reply leaves
                // the caller with no remote entries.
                searchesDTO = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<ObservableCollectionFast<JobSeekerSearchesObjectView>>(response)).ConfigureAwait(false);
            }
            return searchesDTO;
        }

        public async Task<ObservableCollectionFast<JobSeekerSearchesObjectView>> GetRecentSearchesByCountryWithNewJob(string country)
        {
            var user = await GetJobseeker(country).ConfigureAwait(false);
            // With no local user there is nothing to read or stamp, so an empty list is returned
            // before any remote call.
            if (user == null)
                return new ObservableCollectionFast<JobSeekerSearchesObjectView>();
            ObservableCollectionFast<JobSeekerSearchesObjectView> result = new ObservableCollectionFast<JobSeekerSearchesObjectView>();
            // A remote fetch happens only when at least a full day has passed. For example, 23
            // hours gives TotalDays 0.96 and no fetch, while 25 hours gives 1.04 and a fetch.
            if ((DateTime.UtcNow - user.LastDateTimeStatementsCheck).TotalDays >= 1)
            {
                result = await GetRemoteRecentSearchesByCountryWithNewJob(country, user).ConfigureAwait(false);
                // The server is told the searches were opened only on the same daily schedule as
                // the fetch.
                NotificationOpen(country).ConfigureAwait(false);
            }


            // When no fetch happened, the empty list means the merge just removes duplicates and
            // returns the local statements unchanged.
            result = await MergeMySearchesAndNewJob(country, result).ConfigureAwait(false);
            return result;
        }
        public virtual async Task NotificationOpen(string country)
        {
            // Posts a notification-open event for the current or newly subscribed user, with no
            // body.
            JobSeeker user = await GetOrSubscribeJobseeker(country, null).ConfigureAwait(false);

            MakePasswordAuthenticatedRequest(URLBuilder.BuildNotificationOpenApiUrl(country), user, HttpMethod.Post, country, null).ConfigureAwait(false);
        }

        public async Task<int> DeleteRecentSearch(string country, string what, string where)
        {
            var user = await GetJobseeker(country).ConfigureAwait(false);
            // The current remote list is needed because the delete endpoint addresses a search by
            // its position, not by its text.
            var remoteSearch = await GetRemoteRecentSearches(user, country).ConfigureAwait(false);

            int iCount = 0;
            bool bFound = false;
            for (int i = 0; i < remoteSearch.Count; i++)
            {
                // Null and empty are both treated as "" on each side, so an empty where matches a
                // remote search with no location. The comparison ignores case under the current
                // culture.
                var searchWhat_1 = string.IsNullOrEmpty(remoteSearch[i].SearchWhat) ? "" : remoteSearch[i].SearchWhat;
                var searchWhat_2 = string.IsNullOrEmpty(what) ? "" : what;

                var searchWhere_1 = string.IsNullOrEmpty(remoteSearch[i].SearchWhere) ? "" : remoteSearch[i].SearchWhere;
                var searchWhere_2 = string.IsNullOrEmpty(where) ? "" : where;

                if (String.Equals(searchWhat_1, searchWhat_2, StringComparison.CurrentCultureIgnoreCase)
                    && String.Equals(searchWhere_2, searchWhere_1, StringComparison.CurrentCultureIgnoreCase))
                {
                    iCount = i;
                    bFound = true;
                    break;
                }
            }

            if (bFound)
            {
                var useremail = string.IsNullOrEmpty(user.UserId) ? user.Email : user.UserId;
                // Position is sent one-based. For example, a match at index 2 deletes item 3.
                MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerDeleteSearchApiUrl(country, useremail, iCount + 1), user, HttpMethod.Delete, country, null, "my-searches").ConfigureAwait(false);
            }
            // The local statement is deleted by country and text even when no remote match was
            // found.
            Utils.RepositoryFactory.GetJobSeekerStatementRepository().DeleteByCountryAndStatement(country, what, where).ConfigureAwait(false);
            // Returns the zero-based index of the match, or 0 when nothing matched.
            return iCount;

        }


        public virtual async Task VerifyEmail(string country, string email)
        {

            JobSeeker user = await GetOrSubscribeJobseeker(country, null).ConfigureAwait(false);
            var searchParams = new Dictionary<string, string>
                {
                    { "email", email }
                };
            // Asks the server to verify the given email, authenticating with the current or newly
            // subscribed user.
            MakePasswordAuthenticatedRequest(URLBuilder.BuildVerifyEmailApiUrl(country), user, HttpMethod.Post, country, new FormUrlEncodedContent(searchParams), "my-searches").ConfigureAwait(false);
        }


        public async Task<JobSeeker> SignInWithCredential(string country, string email, string password, bool storeData = true)
        {
            // Dropping the cache and clearing stored tokens before signing in keeps data from a
            // previous account out of this session.
            BlobCache.LocalMachine.InvalidateAll();
            // Starts as an empty result rather than null, so the checks below work when the server
            // returns an empty body.
            JobSeekerResult serviceResult = new JobSeekerResult();
            // A throwaway user built from the given email and password supplies the credentials
            // for this request only.
            JobSeeker retValue = null; JobSeeker user = new JobSeeker() { Email = email, Password = password };
            Utils.RepositoryFactory.GetUserTokenRepository().Clear().ConfigureAwait(false);
            string response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerSignInWitCredentialApiUrl(country, email), user, HttpMethod.Get, country, null, "user-email", 1).ConfigureAwait(false);
            if (!string.IsNullOrEmpty(response))
            {
                var obj = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<JobSeekerResult>(response)).ConfigureAwait(false);
                serviceResult = obj;
            }

            if (serviceResult.JobSeeker != null)
            {
                // A fresh JobSeeker is built from the reply, so the method returns null whenever
                // the server sent no job seeker.
                retValue = new JobSeeker();
                retValue.PostgresId = serviceResult.JobSeeker.PostgresId;
                retValue.UserId = serviceResult.JobSeeker.UserId;
                retValue.Password = serviceResult.JobSeeker.Password;
                retValue.Email = serviceResult.JobSeeker.email;
                retValue.IsConfirmed = serviceResult.JobSeeker.IsConfirmed;
                retValue.IsRegistered = serviceResult.JobSeeker.IsRegistered;
                retValue.JobAlertLastClickDateTime = Convert.ToDateTime(serviceResult.JobSeeker.JobAlertLastClickDateTime);
                retValue.JobAlertPreviousClickDateTime = Convert.ToDateTime(serviceResult.JobSeeker.JobAlertPreviousClickDateTime);
                retValue.Country = country;

                // With storeData false, the caller gets the user back but nothing is written
                // locally.
                if (storeData)
                {
                    Utils.RepositoryFactory.GetJobSeekerRepository().Insert(retValue).ConfigureAwait(false);
                }
            }

            if (serviceResult.jobSeekerSearches != null)
            {
                int count = 0;
                foreach (var search in serviceResult.jobSeekerSearches)
                {
                    // Searches are stored with the server's UserId, so they belong to the
                    // signed-in account.
                    if (storeData)
                    {
                        Utils.RepositoryFactory.GetJobSeekerStatementRepository().Insert(Converter.JobSeekerSearchtoJobSeekerStatement(search, country, serviceResult.JobSeeker.UserId)).ConfigureAwait(false);

                    }
                    count++;
                }
            }


            return retValue;
        }

        public virtual async Task<bool> ConfirmJobSeeker(string country, string token,JobSeeker js=null)
        {
            JobSeekerResult serviceResult = null;
            JobSeeker retValue = null;

            JobSeeker user;
            // A caller-supplied user authenticates the request. Otherwise the current or newly
            // subscribed user does.
            if (js != null)
                user = js;
            else
                user = await GetOrSubscribeJobseeker(country, null).ConfigureAwait(false);

            var searchParams = new Dictionary<string, string>
                {
                    { "token", token }
                };

            string response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerConfirmApiUrl(country), user, HttpMethod.Post, country, new FormUrlEncodedContent(searchParams), "user-email").ConfigureAwait(false);
            if (!string.IsNullOrEmpty(response))
            {
                var obj = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<JobSeekerResult>(response)).ConfigureAwait(false);
                serviceResult = obj;
            }

            // A successful confirmation inserts a new JobSeeker record from the reply, in the same
            // shape as sign-in.
            if (serviceResult != null && serviceResult.JobSeeker != null)
            {
                retValue = new JobSeeker();
                retValue.PostgresId = serviceResult.JobSeeker.PostgresId;
                retValue.UserId = serviceResult.JobSeeker.UserId;
                retValue.Password = serviceResult.JobSeeker.Password;
                retValue.Email = serviceResult.JobSeeker.email;
                retValue.IsConfirmed = serviceResult.JobSeeker.IsConfirmed;
                retValue.IsRegistered = serviceResult.JobSeeker.IsRegistered;
                retValue.JobAlertLastClickDateTime = Convert.ToDateTime(serviceResult.JobSeeker.JobAlertLastClickDateTime);
                retValue.JobAlertPreviousClickDateTime = Convert.ToDateTime(serviceResult.JobSeeker.JobAlertPreviousClickDateTime);
                retValue.Country = country;
                Utils.RepositoryFactory.GetJobSeekerRepository().Insert(retValue).ConfigureAwait(false);
            }

            if (serviceResult != null && serviceResult.jobSeekerSearches != null)
            {
                int count = 0;
                foreach (var search in serviceResult.jobSeekerSearches)
                {
                    Utils.RepositoryFactory.GetJobSeekerStatementRepository().Insert(Converter.JobSeekerSearchtoJobSeekerStatement(search, country, serviceResult.JobSeeker.UserId)).ConfigureAwait(false);
                    count++;
                }
            }

            // Then merges any anonymous user's searches into the confirmed account. A null
            // retValue makes that merge return false at once.
            MergeJobSeekerUserByEmail(country, retValue, "", "", false);


            // Success means only that the server sent a non-empty body, whether or not it parsed
            // into a job seeker.
            return !string.IsNullOrEmpty(response);
        }
        public virtual async Task<bool> ChangeJobSeekerPassword(string country, string token, string password)
        {
            JobSeekerResult serviceResult = null;
            JobSeeker retValue = null;

            JobSeeker user = await GetOrSubscribeJobseeker(country, null).ConfigureAwait(false);


            // The reset token and the new password go together as form fields. The server decides
            // whether the token is valid.
            var searchParams = new Dictionary<string, string>
                {
                    { "token", token },
                    { "resetpassword", password }
                };

            string response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerChangePasswordApiUrl(country), user, HttpMethod.Post, country, new FormUrlEncodedContent(searchParams), "user-email").ConfigureAwait(false);
            // Every local write below happens only when the server answered with a body.
            if (!string.IsNullOrEmpty(response))
            {
                var obj = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<JobSeekerResult>(response)).ConfigureAwait(false);
                serviceResult = obj;
                if (serviceResult != null && serviceResult.JobSeeker != null)
                {
                    retValue = new JobSeeker();
                    retValue.PostgresId = serviceResult.JobSeeker.PostgresId;
                    retValue.UserId = serviceResult.JobSeeker.UserId;
                    retValue.Password = serviceResult.JobSeeker.Password;
                    retValue.Email = serviceResult.JobSeeker.email;
                    retValue.IsConfirmed = serviceResult.JobSeeker.IsConfirmed;
                    retValue.IsRegistered = serviceResult.JobSeeker.IsRegistered;
                    retValue.JobAlertLastClickDateTime = Convert.ToDateTime(serviceResult.JobSeeker.JobAlertLastClickDateTime);
                    retValue.JobAlertPreviousClickDateTime = Convert.ToDateTime(serviceResult.JobSeeker.JobAlertPreviousClickDateTime);
                    retValue.Country = country;
                    Utils.RepositoryFactory.GetJobSeekerRepository().Insert(retValue).ConfigureAwait(false);
                }

                if (serviceResult != null && serviceResult.jobSeekerSearches != null)
                {
                    int count = 0;
                    foreach (var search in serviceResult.jobSeekerSearches)
                    {
                        Utils.RepositoryFactory.GetJobSeekerStatementRepository().Insert(Converter.JobSeekerSearchtoJobSeekerStatement(search, country, serviceResult.JobSeeker.UserId)).ConfigureAwait(false);
                        count++;
                    }
                }

                // After the account is rebuilt, anonymous searches are merged into it.
                MergeJobSeekerUserByEmail(country, retValue, "", "", false);
                //remove duplicates
                bool duplicatesRemoved = false;
                // Storing the reply's searches can add copies of statements already saved locally,
                // so duplicates are removed pass by pass, as in MergeMySearchesAndNewJob.
                do
                {
                    duplicatesRemoved = await RemoveDuplicatedJobSeekerStatement(country);
                }
                while (duplicatesRemoved);
            }
            return !string.IsNullOrEmpty(response);
        }
        public virtual async Task<bool> SetJobSeekerPassword(string country, string email, string password)
        {

            JobSeeker user = await GetOrSubscribeJobseeker(country, null).ConfigureAwait(false);
            var searchParams = new Dictionary<string, string>
                {
                    { "email", email },
                    { "password", password }
                };
            // Sets a password for the given email. A non-empty reply is taken as success.
            string response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerSetPasswordApiUrl(country), user, HttpMethod.Post, country, new FormUrlEncodedContent(searchParams), "user-email").ConfigureAwait(false);
            return !string.IsNullOrEmpty(response);
        }
        public virtual async Task<bool> ResendConfirmationJobSeeker(string country, string email)
        {

            JobSeeker user = await GetOrSubscribeJobseeker(country, null).ConfigureAwait(false);
            var searchParams = new Dictionary<string, string>
                {
                    { "email", email }
                };
            // Asks the server to send the confirmation email again. A non-empty reply is taken as
            // success.
            string response = await MakePasswordAuthenticatedRequest(URLBuilder.BuildResendConfirmationApiUrl(country), user, HttpMethod.Post, country, new FormUrlEncodedContent(searchParams), "user-email").ConfigureAwait(false);

            return !string.IsNullOrEmpty(response);
        }
        public virtual async Task UpdateJobSeekerUserBannerView(string country, JobSeeker userDTO)
        {
            // Loads the stored job seeker for the country and copies only the five banner and
            // last-search tracking fields from the DTO, leaving identity and credentials
            // unchanged.
            var user = await Utils.RepositoryFactory.GetJobSeekerRepository().GetJobSeekerByCountry(country);
            user.LastSearchFromHome = userDTO.LastSearchFromHome;
            user.LastSearchFromMySearch = userDTO.LastSearchFromMySearch;
            user.EmailBannerOccurencesView = userDTO.EmailBannerOccurencesView;
            user.LastConfirmationBannerShown = userDTO.LastConfirmationBannerShown;
            user.SocialBannerOccurencesView = userDTO.SocialBannerOccurencesView;
            Utils.RepositoryFactory.GetJobSeekerRepository().Update(user).ConfigureAwait(false);
        }
    }
}
