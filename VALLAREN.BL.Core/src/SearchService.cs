using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Http;
using SQLite;
using System.Text;
using System.Linq;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Akavache;
using System.Reactive.Linq;

namespace VALLAREN.BL.Core
{
    public class SearchService : JRBaseRestClient, ISearchService, IBaseRestClient
    {
        /// <summary>
        /// This returns the Base64 form of the UTF-8 bytes. For example, "ab" (bytes 0x61 0x62)
        /// becomes "YWI=".
        /// </summary>
        public static string EncodeTo64UTF8(string m_enc)
        {
            byte[] toEncode = System.Text.Encoding.UTF8.GetBytes(m_enc);
            return Convert.ToBase64String(toEncode);
        }

        /// <summary>
        /// size and sponsorDistribution are tasks, awaited only when the query is built. Only page
        /// "1" is requested here. Further pages use the links in the result.
        /// </summary>
        public async Task<Tuple<Links, List<AdvertObjectView>>> GetAdverts(string country, string what, string where, Task<int> size, Task<string> sponsorDistribution, string pageNumber, string distance = "", string sortBy = "RELEVANCE", bool isZeroResult = false)
        {
            var from_country = await GetCountryCodeFromIp();
            var loggedJobseeker = await GetOrSubscribeJobseeker(country);
            // The server identifies the user by UserId, or by email when UserId is empty.
            var userId = String.IsNullOrEmpty(loggedJobseeker.UserId) ? loggedJobseeker.Email : loggedJobseeker.UserId;
            var jobseeker = await GetJobSeekerByEmail(country, userId, false, false);
            // With no jobseeker record, the cut-off stays at this date. Then "gte" matches every
            // advert and "lt" matches none.
            var previouseClickDate = new DateTime(1970, 01, 01);
            if (jobseeker != null)
            {
                previouseClickDate = jobseeker.JobAlertPreviousClickDateTime;
            }

            var parameters = new Dictionary<string, string>();
            if (sortBy == null) sortBy = "RELEVANCE";
            parameters.Add("device", "MOBILE_APP");
            parameters.Add("visit_type", "NONE");
            parameters.Add("page", "1");
            parameters.Add("what", WebUtility.UrlEncode(what));
            parameters.Add("where", WebUtility.UrlEncode(where));
            if (distance != null) parameters.Add("distance", distance);
            parameters.Add("sort_by", sortBy);
            parameters.Add("size", (await size).ToString());
            parameters.Add("sponsored_distribution", await sponsorDistribution);
            parameters.Add("from_country", from_country);
            // Adverts imported since the user last opened a job alert are asked for first. Older
            // ones (lt) are only tried if this returns nothing.
            parameters.Add("import_date", "gte:" + previouseClickDate.ToString("yyyyMMdd"));
            // Only adverts published within the last 365 days are included.
            parameters.Add("publish_date", "gt:" + DateTime.Now.AddDays(-365).ToString("yyyyMMdd"));

            string searchUrl = URLBuilder.BuildSerpApiUrl(country, parameters);

            // A distance on the first page means the user picked a radius in the filter, so the
            // wider retries and the keyword or location fallbacks are skipped to keep that radius.
            var isFromFilter = !String.IsNullOrEmpty(distance) && pageNumber == "1";

            // Each retry gets a copy of the parameters, because the radius ladder edits the
            // dictionary it is given and must not change this one.
            var result = await GetAdvertsWithAutoExpandRadius(country, searchUrl, what, where, pageNumber, new Dictionary<string, string>(parameters), false, isFromFilter).ConfigureAwait(false);

            // The fallbacks run in this order: older adverts, then the newer set without keyword
            // or location, then the older set without them. The last non-empty result is kept.
            if (result.Item2 == null || result.Item2.Count == 0)
            {
                parameters.Remove("import_date");
                parameters.Add("import_date", "lt:" + previouseClickDate.ToString("yyyyMMdd"));

                result = await GetAdvertsWithAutoExpandRadius(country, URLBuilder.BuildSerpApiUrl(country, parameters),
                    what, where, pageNumber, new Dictionary<string, string>(parameters), false, isFromFilter).ConfigureAwait(false);

                // Results found through a user-chosen radius skip the saved-search and fallback
                // steps below.
                if (!isFromFilter)
                {
                    if (result.Item2 == null || result.Item2.Count == 0)
                    {
                        parameters.Remove("import_date");
                        parameters.Add("import_date", "gte:" + previouseClickDate.ToString("yyyyMMdd"));
                        result = await GetAdvertsWhenZeroResults(country, what, where, pageNumber, new Dictionary<string, string>(parameters), result);

                        if (result.Item2 == null || result.Item2.Count == 0)
                        {
                            parameters.Remove("import_date");
                            parameters.Add("import_date", "lt:" + previouseClickDate.ToString("yyyyMMdd"));
                            result = await GetAdvertsWhenZeroResults(country, what, where, pageNumber, new Dictionary<string, string>(parameters), result);
                        }
                    }
                    else
                    {
                        // SaveSearch is not awaited, so the adverts come back without waiting for
                        // the server or the local store.
                        SaveSearch(country, what, where, "").ConfigureAwait(false);
                    }
                }
            }
            else
            {
                SaveSearch(country, what, where, "").ConfigureAwait(false);
            }

            return result;
        }

        /// <summary>
        /// This retries by dropping search terms. With only a keyword, the keyword is dropped. With
        /// both, the location is dropped first, then the keyword with the location put back, then
        /// both. With only a location, the location is dropped. Each call still receives the
        /// original what and where for display and saving.
        /// </summary>
        private async Task<Tuple<Links, List<AdvertObjectView>>> GetAdvertsWhenZeroResults(string country, string what, string where, string pageNumber, Dictionary<string, string> parameters, Tuple<Links, List<AdvertObjectView>> result)
        {
            if (result.Item2 == null || result.Item2.Count == 0)
            {
                
                if (!String.IsNullOrEmpty(what) && String.IsNullOrEmpty(where))
                {
                    parameters.Remove("what");
                    result = await GetAdvertsWithAutoExpandRadius(country, URLBuilder.BuildSerpApiUrl(country, parameters),
                        what, where, pageNumber, new Dictionary<string, string>(parameters)).ConfigureAwait(false);
                    var distance = "";
                    Parser.ParseQueryString(result.Item1?.self ?? "").TryGetValue("distance", out distance);
                    // The distance comes from the self link of the last response, such as "30km"
                    // or "20mi". The last two characters are cut off to keep the number, so "30km"
                    // becomes "30" and "20mi" becomes "20".
                    SaveSearch(country, what, (await IsAValidLocation(where, country)) ? where : "", String.IsNullOrEmpty(distance) ? "" : distance.Remove(distance.Length - 2));
                }
                else if (!String.IsNullOrEmpty(where) && !String.IsNullOrEmpty(what))
                {
                    parameters.Remove("where");
                    result = await GetAdvertsWithAutoExpandRadius(country, URLBuilder.BuildSerpApiUrl(country, parameters),
                        what, where, pageNumber, new Dictionary<string, string>(parameters)).ConfigureAwait(false);
                    if (result.Item2 == null || result.Item2.Count == 0)
                    {
                        parameters.Remove("what");
                        // "where" was removed above and must be added back encoded before "what"
                        // is taken out.
                        parameters.Add("where", WebUtility.UrlEncode(where));
                        result = await GetAdvertsWithAutoExpandRadius(country, URLBuilder.BuildSerpApiUrl(country, parameters),
                            what, where, pageNumber, new Dictionary<string, string>(parameters)).ConfigureAwait(false);
                        if (result.Item2 == null || result.Item2.Count == 0)
                        {
                            parameters.Remove("where");
                            result = await GetAdvertsWithAutoExpandRadius(country, URLBuilder.BuildSerpApiUrl(country, parameters),
                            what, where, pageNumber, new Dictionary<string, string>(parameters)).ConfigureAwait(false);
                            var distance = "";
                            Parser.ParseQueryString(result.Item1?.self ?? "").TryGetValue("distance", out distance);
                            // The location is saved only if IsAValidLocation accepts it, so the
                            // saved search is stored without an unrecognised place.
                            SaveSearch(country, what, (await IsAValidLocation(where, country)) ? where : "", String.IsNullOrEmpty(distance) ? "" : distance.Remove(distance.Length - 2));
                        }
                        else
                        {
                            var distance = "";
                            Parser.ParseQueryString(result.Item1.self).TryGetValue("distance", out distance);
                            SaveSearch(country, what, where, String.IsNullOrEmpty(distance) ? "" : distance.Remove(distance.Length - 2));
                        }
                    }
                    else
                    {
                        var distance = "";
                        Parser.ParseQueryString(result.Item1.self).TryGetValue("distance", out distance);
                        // Results came from the keyword alone, so the search is saved without a
                        // location.
                        SaveSearch(country, what, "", String.IsNullOrEmpty(distance) ? "" : distance.Remove(distance.Length - 2));
                    }
                }
                else if (!String.IsNullOrEmpty(where) && String.IsNullOrEmpty(what))
                {
                    parameters.Remove("where");
                    result = await GetAdvertsWithAutoExpandRadius(country, URLBuilder.BuildSerpApiUrl(country, parameters),
                        what, where, pageNumber, new Dictionary<string, string>(parameters)).ConfigureAwait(false);
                    // A location-only search is saved only when the location is valid. Otherwise
                    // nothing is saved.
                    if ((await IsAValidLocation(where, country)))
                    {
                        var distance = "";
                        Parser.ParseQueryString(result.Item1?.self ?? "").TryGetValue("distance", out distance);
                        SaveSearch(country, what, where, String.IsNullOrEmpty(distance) ? "" : distance.Remove(distance.Length - 2));
                    }
                }
            }
            else
            {
                var distance = "";
                Parser.ParseQueryString(result.Item1.self).TryGetValue("distance", out distance);
                SaveSearch(country, what, where, String.IsNullOrEmpty(distance) ? "" : distance.Remove(distance.Length - 2));
            }

            return result;
        }

        public async Task SaveSearch(string country, string what, string where, string radius)
        {
            // The radius is sent without its unit, or empty when no radius was applied.
            var param = new Dictionary<string, string>();
            param.Add("what", what);
            param.Add("where", where);
            param.Add("radius", radius);

            var loggedJobseeker = await GetOrSubscribeJobseeker(country).ConfigureAwait(false);

            // The server call is started without waiting for it. The local store and analytics
            // update go ahead at once.
            MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerStatementAddApiUrl(country),
                loggedJobseeker, HttpMethod.Post, country, new FormUrlEncodedContent(param), "my-searches", 60, false, false).ConfigureAwait(false);
            // A null jobseeker falls back to this placeholder id. The UserId is used when set,
            // otherwise the email.
            var userId = "defaultUserId";
            if (loggedJobseeker != null)
            {
                userId = String.IsNullOrEmpty(loggedJobseeker.UserId) ? loggedJobseeker.Email : loggedJobseeker.UserId;
            }
            PersistSearch(what, where, radius, userId, country).ConfigureAwait(false);

            LocalyticsApi.SetJobseekerStatement(what, where);
        }

        /// <summary>
        /// Promoted ads use the same order of dropped terms as GetAdvertsWhenZeroResults, but the
        /// search is not saved and import dates are not filtered.
        /// </summary>
        public async Task<Tuple<Links, List<AdvertObjectView>>> GetPromoted(string country, string what, string where, string size, string pageNumber)
        {
            var from_country = await GetCountryCodeFromIp();

            var parameters = new Dictionary<string, string>();
            parameters.Add("device", "MOBILE_APP");
            parameters.Add("visit_type", "NONE");
            parameters.Add("page", "1");
            parameters.Add("what", WebUtility.UrlEncode(what));
            parameters.Add("where", WebUtility.UrlEncode(where));
            parameters.Add("size", size);
            parameters.Add("from_country", from_country);

            string _nextPage = URLBuilder.BuildPromotedApiUrl(country, parameters);

            var result = await GetPromotedWithAutoExpandRadius(country, _nextPage, what, where, pageNumber, new Dictionary<string, string>(parameters), false).ConfigureAwait(false);

            if (result.Item2 == null || result.Item2.Count == 0)
            {
                if (String.IsNullOrEmpty(where) && !String.IsNullOrEmpty(what))
                {
                    parameters.Remove("what");
                    result = await GetPromotedWithAutoExpandRadius(country, URLBuilder.BuildPromotedApiUrl(country, parameters),
                        what, where, pageNumber, new Dictionary<string, string>(parameters), true).ConfigureAwait(false);
                }
                else if (!String.IsNullOrEmpty(where) && !String.IsNullOrEmpty(what))
                {
                    parameters.Remove("where");
                    result = await GetPromotedWithAutoExpandRadius(country, URLBuilder.BuildPromotedApiUrl(country, parameters),
                        what, where, pageNumber, new Dictionary<string, string>(parameters), true).ConfigureAwait(false);
                    if (result.Item2 == null || result.Item2.Count == 0)
                    {
                        parameters.Remove("what");
                        parameters.Add("where", WebUtility.UrlEncode(where));
                        result = await GetPromotedWithAutoExpandRadius(country, URLBuilder.BuildPromotedApiUrl(country, parameters),
                            what, where, pageNumber, new Dictionary<string, string>(parameters), true).ConfigureAwait(false);
                        if (result.Item2 == null || result.Item2.Count == 0)
                        {
                            parameters.Remove("where");
                            result = await GetPromotedWithAutoExpandRadius(country, URLBuilder.BuildPromotedApiUrl(country, parameters),
                            what, where, pageNumber, new Dictionary<string, string>(parameters), true).ConfigureAwait(false);
                        }
                    }

                }
                else if (!String.IsNullOrEmpty(where) && String.IsNullOrEmpty(what))
                {
                    parameters.Remove("where");
                    result = await GetPromotedWithAutoExpandRadius(country, URLBuilder.BuildPromotedApiUrl(country, parameters),
                        what, where, pageNumber, new Dictionary<string, string>(parameters), true).ConfigureAwait(false);
                }
            }

            return result;
        }


        /// <summary>
        /// Searches one URL and, if the first page is empty, widens the radius step by step.
        /// </summary>
        public async Task<Tuple<Links, List<AdvertObjectView>>> GetAdvertsWithAutoExpandRadius(string country, string searchUrl, string what, string where, string pageNumber, Dictionary<string, string> parameters, bool isZeroResult = true, bool isFromFilter = false)
        {
            var result = await GetAdverts(country, searchUrl, what, where, pageNumber, true, false, isZeroResult).ConfigureAwait(false);

            var isKmUnit = Utils.CountryService.IsCountryRadiusKM(country);
            var isDistanceFilterEnabled = Utils.CountryService.IsDistanceFilterEnabled(country);
            // The radius ladder runs only for a first page that came back empty, in countries with
            // a distance filter, and never when the user chose the radius. Later pages keep the
            // radius the first page settled on.
            if (pageNumber == "1" && (result.Item2 == null || result.Item2.Count == 0) && isDistanceFilterEnabled && !isFromFilter)
            {
                // The key is removed before Add because Dictionary.Add throws on a duplicate key.
                parameters.Remove("distance");
                // Each step widens the radius: 15, 30, 45 and 60 km, or 10, 20, 30 and 40 mi in
                // countries that use miles. The first step that finds adverts wins.
                parameters.Add("distance", isKmUnit ? "15km" : "10mi");
                result = await GetAdverts(country, URLBuilder.BuildSerpApiUrl(country, parameters), what, where, pageNumber, true, false, isZeroResult).ConfigureAwait(false);

                if (result.Item2 == null || result.Item2.Count == 0)
                {
                    parameters.Remove("distance");
                    parameters.Add("distance", isKmUnit ? "30km" : "20mi");
                    result = await GetAdverts(country, URLBuilder.BuildSerpApiUrl(country, parameters), what, where, pageNumber, true, false, isZeroResult).ConfigureAwait(false);

                    if (result.Item2 == null || result.Item2.Count == 0)
                    {
                        parameters.Remove("distance");
                        parameters.Add("distance", isKmUnit ? "45km" : "30mi");
                        result = await GetAdverts(country, URLBuilder.BuildSerpApiUrl(country, parameters), what, where, pageNumber, true, false, isZeroResult).ConfigureAwait(false);

                        if (result.Item2 == null || result.Item2.Count == 0)
                        {
                            parameters.Remove("distance");
                            parameters.Add("distance", isKmUnit ? "60km" : "40mi");
                            result = await GetAdverts(country, URLBuilder.BuildSerpApiUrl(country, parameters), what, where, pageNumber, true, false, isZeroResult).ConfigureAwait(false);
                        }
                    }
                }
            }

            if (isZeroResult && result.Item2 != null && result.Item2.Count != 0)
            {
                // This makes a new tuple with the same items, so the result does not change.
                result = Tuple.Create(result.Item1, result.Item2);
            }

            return result;
        }

        public async Task<Tuple<Links, List<AdvertObjectView>>> GetPromotedWithAutoExpandRadius(string country, string searchUrl, string what, string where, string pageNumber, Dictionary<string, string> parameters, bool isZeroResult = true)
        {
            var result = await GetAdverts(country, searchUrl, what, where, pageNumber, false, true, isZeroResult).ConfigureAwait(false);

            var isKmUnit = Utils.CountryService.IsCountryRadiusKM(country);
            var isDistanceFilterEnabled = Utils.CountryService.IsDistanceFilterEnabled(country);

            if (pageNumber == "1" && (result.Item2 == null || result.Item2.Count == 0) && isDistanceFilterEnabled)
            {
                // No Remove here. The dictionary must not already hold "distance", or Add throws.
                // The callers in this class never put one in.
                parameters.Add("distance", isKmUnit ? "15km" : "10mi");

                result = await GetAdverts(country, URLBuilder.BuildPromotedApiUrl(country, parameters), what, where, pageNumber, false, true, isZeroResult).ConfigureAwait(false);

                if (result.Item2 == null || result.Item2.Count == 0)
                {
                    parameters.Remove("distance");
                    parameters.Add("distance", isKmUnit ? "30km" : "20mi");
                    result = await GetAdverts(country, URLBuilder.BuildPromotedApiUrl(country, parameters), what, where, pageNumber, false, true, isZeroResult).ConfigureAwait(false);

                    if (result.Item2 == null || result.Item2.Count == 0)
                    {
                        parameters.Remove("distance");
                        parameters.Add("distance", isKmUnit ? "45km" : "30mi");
                        result = await GetAdverts(country, URLBuilder.BuildPromotedApiUrl(country, parameters), what, where, pageNumber, false, true, isZeroResult).ConfigureAwait(false);

                        if (result.Item2 == null || result.Item2.Count == 0)
                        {
                            parameters.Remove("distance");
                            parameters.Add("distance", isKmUnit ? "60km" : "40mi");
                            result = await GetAdverts(country, URLBuilder.BuildPromotedApiUrl(country, parameters), what, where, pageNumber, false, true, isZeroResult).ConfigureAwait(false);
                        }
                    }
                }
            }

            if (isZeroResult && result.Item2 != null && result.Item2.Count != 0)
            {
                result = Tuple.Create(result.Item1, result.Item2);
            }

            return result;
        }

        /// <summary>
        /// Fetches one page with a JWT-authenticated GET and hands the response to
        /// AssemblyResponse.
        /// </summary>
        public async Task<Tuple<Links, List<AdvertObjectView>>> GetAdverts(string country, string nextPage, string what, string where, string pageNumber, bool withLoadingMessage = false, bool isPromoted = false, bool isZeroResult = false)
        {
            string response = await MakeRequestAsyncWithJWT(nextPage, HttpMethod.Get,
                null, null, "adverts-resut", 60, true, withLoadingMessage, false, true).ConfigureAwait(false);

            return await AssemblyResponse(country, response, what, where, pageNumber, nextPage, isPromoted, isZeroResult).ConfigureAwait(false);
        }

        public async Task<JobSeekerSearch> GetAdvertsWithShortUrl(string country, string shortUrl, Task<int> size, Task<string> sponsorDistribution)
        {
            var param = new Dictionary<string, string>();
            param.Add("shortUrl", shortUrl);

            var loggedJobseeker = await GetOrSubscribeJobseeker(country).ConfigureAwait(false);
            var statementsResponse = await MakePasswordAuthenticatedRequest(URLBuilder.BuildJobseekerStatementGetApiUrl(country),
                loggedJobseeker, HttpMethod.Post, country, new FormUrlEncodedContent(param), "my-searches", 60, false, false).ConfigureAwait(false);

            var jobseekerSearch = JsonConvert.DeserializeObject<JobSeekerSearch>(statementsResponse);

            return jobseekerSearch;
        }

        /// <summary>
        /// This turns the raw JSON into links and view objects. Both come back null when the
        /// response is null or does not deserialize.
        /// </summary>
        private async Task<Tuple<Links, List<AdvertObjectView>>> AssemblyResponse(string country, string response, string what, string where, string pageNumber, string url, bool isPromoted = false, bool isZeroResult = false)
        {
            List<AdvertObjectView> adverts = null;
            Links links = null;

            if (response != null)
            {
                // Deserializing runs off the calling thread so a large response does not block it.
                SearchResult searchResult = await Task.Factory.StartNew(() =>
                {
                    return JsonConvert.DeserializeObject<SearchResult>(response);
                }).ConfigureAwait(false);


                if (searchResult != null)
                {
                    var user = await GetOrSubscribeJobseeker(country).ConfigureAwait(false);
                    string userId = "defaultUserId";

                    if (user != null)
                    {
                        userId = String.IsNullOrEmpty(user.UserId) ? user.Email : user.UserId;
                    }
                    else
                    {
                        userId = "defaultUserId";
                    }

                    string visitUUID = "defaultVisitUUID";
                    string apiToken = "defaultApiToken";

                    // The last stored password-type token is used. When none exists, a new one is
                    // requested. The placeholder user id is sent as null.
                    UserToken userToken = await Utils.RepositoryFactory.GetUserTokenRepository().GetLastUserToken(OAuth2.Authentication_Type.Password.ToString().ToLower(), country).ConfigureAwait(false);

                    if (userToken == null)
                    {
                        OAuth2 oAuth = new OAuth2();
                        userToken = await oAuth.UpdateAccessToken(OAuth2.Authentication_Type.Password, country, userId.Equals("defaultUserId") ? null : userId);
                    }

                    if (userToken != null)
                    {
                        visitUUID = userToken.VisitUUID;
                        apiToken = userToken.AccessToken;
                    }

                    //if is 1 is new search - save to local my searches
                    if (pageNumber == "1" && !isPromoted)
                    {
                        RelativeTimeMixin.InsertObject<JobSeekerStatement>(
                            BlobCache.LocalMachine, "local-searches|" + what.ToLower() + "-" + where.ToLower(),
                            new JobSeekerStatement() { What = what.ToTitleCase(), Where = where.ToTitleCase(), LastUpdateDateTime = DateTime.UtcNow },
                            new TimeSpan(24 * 365, 0, 0));
                    }

                    // From here on, what, where, radius and sort order come from the query string
                    // of the URL actually requested. This can differ from the user's input after
                    // fallbacks.
                    Parser.ParseQueryString(url).TryGetValue("what", out what);
                    Parser.ParseQueryString(url).TryGetValue("where", out where);
                    String radius; Parser.ParseQueryString(url).TryGetValue("distance", out radius);
                    String sortBy; Parser.ParseQueryString(url).TryGetValue("sort_by", out sortBy);
                    links = searchResult.links;

                    String importDate = ""; Parser.ParseQueryString(links.first).TryGetValue("import_date", out importDate);
                    // An import_date starting with "gte" on the first link means the search
                    // covered only recent adverts.
                    var isRecentImport = !String.IsNullOrEmpty(importDate) && importDate.Contains("gte");

                    //set the next url for return my-jobs sorted by date.
                    if (String.IsNullOrEmpty(links.next) && !String.IsNullOrEmpty(importDate) && importDate.Contains("gte"))
                    {
                        // When the recent adverts run out, the next link points to the same query
                        // with "lt", so paging continues into older adverts.
                        links.next = links.first.Replace("import_date=gte:", "import_date=lt:");
                    }

                    adverts = Converter.AdvertToObjectView(searchResult.results, user?.PostgresId, visitUUID, pageNumber, apiToken, userId, what, where, isPromoted, isRecentImport, sortBy, radius, false, isZeroResult);
                }
            }

            return Tuple.Create(links, adverts);
        }

        /// <summary>
        /// This updates the local list of saved searches. Every entry with the same what and where,
        /// ignoring case, has its last-search time and click count updated until a radius match
        /// stops the loop.
        /// </summary>
        private async Task PersistSearch(string what, string whereS, string radius, string userId, string country)
        {
            //update clicks count of existing statement
            var _jobSeekerStatements = await Utils.RepositoryFactory.GetJobSeekerStatementRepository().GetAllByCountry(country).ConfigureAwait(false);
            JobSeekerStatement currentJobSeekerStatement = null;

            foreach (JobSeekerStatement statement in _jobSeekerStatements)
            {
                if (string.Equals(statement.What, what, StringComparison.OrdinalIgnoreCase) && string.Equals(statement.Where, whereS, StringComparison.OrdinalIgnoreCase))
                {
                    statement.LastSearchDateTime = DateTime.UtcNow;
                    statement.Clicks += 1;
                    Utils.RepositoryFactory.GetJobSeekerStatementRepository().Update(statement);

                    if (string.Equals(statement.Radius, radius, StringComparison.OrdinalIgnoreCase))
                    {
                        currentJobSeekerStatement = statement;
                        break;
                    }
                    else if (string.IsNullOrEmpty(radius) && string.Equals(statement.Radius, "auto", StringComparison.OrdinalIgnoreCase))
                    {
                        currentJobSeekerStatement = statement;
                        break;
                    }
                }
            }

            // A new entry is added only when no match was found and fewer than 10 searches are
            // stored for the country. Otherwise the search is not kept locally.
            if (currentJobSeekerStatement == null && _jobSeekerStatements.Count < 10)
            {
                Utils.RepositoryFactory.GetJobSeekerStatementRepository().Insert(new JobSeekerStatement()
                {
                    What = what.ToTitleCase(),
                    Where = whereS.ToTitleCase(),
                    Radius = radius,
                    UserId = userId,
                    Country = country
                }).ConfigureAwait(false);

                //remove cache for my searches when need update
                var _entries = await BlobCache.LocalMachine.GetAllKeys();
                // Every cache entry whose key starts with "my-searches" is invalidated, so the
                // next read loads the list with the new search.
                var regex = new Regex(@"^(my-searches)");
                var _entriesFiltered = _entries.Where(x => regex.IsMatch(x));

                if (_entriesFiltered.Any())
                {
                    foreach (string key in _entriesFiltered)
                    {
                        BlobCache.LocalMachine.Invalidate(key);
                    }
                }
            }
            else if (currentJobSeekerStatement != null)
            {
                // Searching again clears the new-job marker on the matched entry.
                if (!String.IsNullOrEmpty(currentJobSeekerStatement.NewJob))
                {
                    currentJobSeekerStatement.NewJob = "";
                    Utils.RepositoryFactory.GetJobSeekerStatementRepository().Update(currentJobSeekerStatement).ConfigureAwait(false);
                }
            }
        }

        public async Task<Tuple<Links, List<AdvertObjectView>>> GetCourses(string country, string what, string where, string size)
        {
            var courses = await GetCoursesRequest(what, where, "excerpt");

            // Courses have no paging, so all links are empty strings.
            return Tuple.Create(new Links { self = "", first = "", next = "" }, Converter.CoursesToAdvertDTO(courses));
        }

        public async Task<Courses> GetCoursesWithAllInfo(string what, string where)
        {
            return await GetCoursesRequest(what, where, "all");
        }

        private async Task<Courses> GetCoursesRequest(string what, string where, string fields)
        {
            var coursesResult = new Courses();
            // Without a keyword no request is made, and an empty Courses object is returned.
            if (!String.IsNullOrEmpty(what))
            {
                var parameters = new Dictionary<string, string>
                {
                    {"keywords", WebUtility.UrlEncode(what)},
                    {"location", WebUtility.UrlEncode(where)},
                    {"fields", fields}
                };

                string _nextPage = URLBuilder.BuildCoursesApiUrl(parameters);

                var response = await MakeRequestAsyncWithJWT(_nextPage, HttpMethod.Get,
                    null, null, "courses-resut", 60, false, false, false, false).ConfigureAwait(false);

                if (!string.IsNullOrEmpty(response))
                {
                    try
                    {
                        coursesResult = JsonConvert.DeserializeObject<Courses>(response, new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        });
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return coursesResult;
        }

    }
}
