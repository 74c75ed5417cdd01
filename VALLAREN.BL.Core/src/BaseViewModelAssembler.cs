/*
 * Shared operations for the general view model: a connectivity check, routing of incoming
 * deep-link URLs to screens, building share links, finding later adverts in the list, location
 * autocomplete, and page-view and advert tracking. ExternalCallRouting is the main path. It parses
 * the URL's query, then chooses a branch by substring checks on the whole URL in a fixed order
 * (adverts, confirmation, reset password, sign-up, sign-in). It then runs one of the view model's
 * navigation commands with parameters taken from the query. The tracking methods read Settings and
 * Utils.JobSeeker, and TrackPageView also refreshes Utils.JobSeeker from local storage.
 */
namespace VALLAREN.BL.Core
{
    using VALLAREN.BL.Core.Helpers.Interfaces;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Text.RegularExpressions;

    public class BaseViewModelAssembler : IBaseViewModelAssembler
    {
        /// <summary>
        /// Must be set before the other members are used; most methods read from or navigate
        /// through it.
        /// </summary>
        public BaseViewModel ViewModel { get; set; }

        /// <summary>
        /// Only refreshes IsDisconnected from the service's connectivity check.
        /// </summary>
        public async Task Assembly()
        {
            ViewModel.IsDisconnected = !await Utils.JobseekerService.IsConnected();
        }

        /// <summary>
        /// Passes showPopup straight to the service and returns its answer.
        /// </summary>
        public async Task<bool> IsConnected(bool showPopup = false)
        {
            return await Utils.JobseekerService.IsConnected(showPopup);
        }

        /// <summary>
        /// The substring checks run in order, so a URL containing both "adverts" and "signup" takes
        /// the advert branch. A URL matching none of them does nothing.
        /// </summary>
        public async Task ExternalCallRouting(string url)
        {
            // Parsed once, before any branching, and shared by the advert, confirmation and
            // reset-password branches.
            Dictionary<string, string> parameters = Parser.ParseQueryString(url);

            if (url.Contains("adverts"))
            {
                // When the search view is not showable, the current country is taken from the
                // link's host, and on iOS the current screen closes before home opens.
                if (!Settings.IsSearchViewShowable)
                {
                    // Removes the fixed domain text from the host and trims trailing dots, so only
                    // the leading host label is left and stored as the current country.
                    Settings.CurrentCountry = new Uri(url).Host.Replace("landerex.example", "").TrimEnd(new char[] { '.' });
                    if (Settings.IsIOS)
                    {
                        ViewModel.CloseCommand.ExecuteAsync(null);
                        ViewModel.BaseGoToHomeCommand.ExecuteAsync(string.Empty);
                    }
                }

                string j = "";
                string w = "";
                string l = "";
                string medium = "";
                string source = "";

                // Keys are matched by substring, so "?j" matches a key carrying a leading question
                // mark. "l" is accepted either exactly or as "?l". A later matching key overwrites
                // an earlier one.
                foreach (KeyValuePair<string, string> kvp in parameters)
                {
                    if (kvp.Key.Contains("?j"))
                        j = kvp.Value;
                    if (kvp.Key.Contains("?w"))
                        w = kvp.Value;
                    if (kvp.Key == "l" || kvp.Key.Contains("?l"))
                        l = kvp.Value;
                    // The visit id from the link is stored directly in DeviceInfo.
                    if (kvp.Key.Contains("vuuid"))
                        DeviceInfo.VisitUUID = kvp.Value;
                    if (kvp.Key.Contains("utm_medium"))
                        medium = kvp.Value;
                    if(kvp.Key.Contains("utm_source"))
                        source = kvp.Value;
                }

                // A "j" value takes priority; the "w" and "l" search is used only when no "j" is
                // present.
                if (!string.IsNullOrEmpty(j))
                {

                    // The short id taken from the "j" value is used to merge the job seeker, and
                    // the original "j" value is passed on as ShortUrl.
                    string shortId = Utils.GetShortIdFromShortUrl(j);
                    Utils.JobseekerService.MergeJobSeekerUserByShortId(Settings.CurrentCountry, shortId);

                    // With no utm values, the link is attributed as a job-alert email
                    // (community/email/jobalert).
                    if (string.IsNullOrEmpty(medium) && string.IsNullOrEmpty(source))
                    {
                        ViewModel.BaseGoToAdvertListExternalCommand.ExecuteAsync(new AdvertListParameters
                        {
                            ShortUrl = j,
                            SortBy = Filters.RELEVANCE.ToString(),
                            SourceType = "community",
                            SourceMedium = "email",
                            TrafficSource = "jobalert"
                        });
                    }
                    else
                    {
                        // If either utm value is present, both are passed through as given, even
                        // when one of them is empty.
                        ViewModel.BaseGoToAdvertListExternalCommand.ExecuteAsync(new AdvertListParameters
                        {
                            ShortUrl = j,
                            SourceType = "community",
                            SortBy = Filters.RELEVANCE.ToString(),
                            TrafficSource = source,
                            SourceMedium = medium
                        });
                    }
                }
                else if (!string.IsNullOrEmpty(w) || !string.IsNullOrEmpty(l))
                {
                    // A search link without utm values is attributed as organic search
                    // (free/organic/google); with utm values it is attributed as paid.
                    if (string.IsNullOrEmpty(medium) && string.IsNullOrEmpty(source))
                    {
                        ViewModel.BaseGoToAdvertListExternalCommand.ExecuteAsync(new AdvertListParameters
                        {
                            What = w,
                            Where = l,
                            Distance = "",
                            SortBy = Filters.RELEVANCE.ToString(),
                            SourceType = "free",
                            SourceMedium = "organic",
                            TrafficSource = "google"
                        });
                    }
                    else
                    {
                        ViewModel.BaseGoToAdvertListExternalCommand.ExecuteAsync(new AdvertListParameters
                        {
                            What = w,
                            Where = l,
                            Distance = "",
                            SortBy = Filters.RELEVANCE.ToString(),
                            SourceType = "paid",
                            TrafficSource = source,
                            SourceMedium = medium
                        });
                    }
                }
            }
            else
            {
                // Only the first parsed parameter is examined: if its key contains "confirmation",
                // its value is the token; otherwise the token stays empty.
                if (url.Contains("confirmation"))
                {
                    string confirmationToken = "";
                    foreach (KeyValuePair<string, string> kvp in parameters)
                    {
                        if (!kvp.Key.Contains("confirmation"))
                            break;
                        else
                        {
                            confirmationToken = kvp.Value;
                            break;
                        }
                    }

                    // Opens the confirmation screen when the service accepts the token, and the
                    // sign-in screen otherwise.
                    if (await Utils.JobseekerService.ConfirmJobSeeker(Settings.CurrentCountry, confirmationToken, null))
                    {
                        ViewModel.BaseGoToConfirmationCommand.ExecuteAsync(null);
                    }
                    else
                    {
                        ViewModel.BaseGoToSignInCommand.ExecuteAsync(null);
                    }
                }
                else
                {
                    if (url.Contains("resetpassword"))
                    {
                        string resetPasswordToken = "";
                        // Same first-parameter rule as the confirmation token, with the key
                        // checked for "resetpassword"; the token is passed to the choose-password
                        // screen even when empty.
                        foreach (KeyValuePair<string, string> kvp in parameters)
                        {
                            if (!kvp.Key.Contains("resetpassword"))
                                break;
                            else
                            {
                                resetPasswordToken = kvp.Value;
                                break;
                            }
                        }
                        ViewModel.BaseGoToChoosePasswordCommand.ExecuteAsync(resetPasswordToken);
                    }
                    else
                    {
                        // Checked before "signin", so a URL containing both opens sign-up.
                        if (url.Contains("signup"))
                        {
                            ViewModel.BaseGoToSignUpCommand.ExecuteAsync(null);
                        }
                        else
                        {
                            if (url.Contains("signin"))
                            {
                                ViewModel.BaseGoToSignInCommand.ExecuteAsync(null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty or null email does nothing; otherwise it asks for the confirmation to be sent
        /// again and logs ResendEmailClick with the email.
        /// </summary>
        public async Task ResendConfirmationJobSeeker(string email)
        {
            if (!string.IsNullOrEmpty(email))
            {
                Utils.JobseekerService.ResendConfirmationJobSeeker(Settings.CurrentCountry, email);
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("Email", email);
                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.ResendEmailClick.ToString(), dictionary);
            }
        }

        /// <summary>
        /// Removes the stored job-seeker data for the current country only.
        /// </summary>
        public async Task RemoveJobSeekerData()
        {
            Utils.JobseekerService.RemoveJobSeekerData(Settings.CurrentCountry);
        }

        /// <summary>
        /// Builds a share link from the current advert's URL, or returns null or empty when there
        /// is no advert or URL.
        /// </summary>
        public string GetShareUrl()
        {
            string url = ViewModel.Advert?.Url;

            if (!string.IsNullOrEmpty(url))
            {
                // Each pattern removes a tracking parameter either with its leading "&" or with
                // its trailing "&": "a?utm_source=x&id=5" becomes "a?id=5", and
                // "a?id=5&utm_source=x" becomes "a?id=5".
                url = Regex.Replace(url, @"(&utm_source=[^&\s]+|utm_source=[^&\s]+&?)", "");
                url = Regex.Replace(url, @"(&utm_medium=[^&\s]+|utm_medium=[^&\s]+&?)", "");
                url = Regex.Replace(url, @"(&jsuserid=[^&\s]+|jsuserid=[^&\s]+&?)", "");
                url = Regex.Replace(url, @"(&access_token=[^&\s]+|access_token=[^&\s]+&?)", "");
                url = Regex.Replace(url, @"(&vuuid=[^&\s]+|vuuid=[^&\s]+&?)", "");
                // Share attribution is then appended, so "a?id=5" becomes
                // "a?id=5&utm_source=mobileapp&utm_medium=share".
                url += "&utm_source=mobileapp&utm_medium=share";
            }

            return url;
        }

        /// <summary>
        /// Returns the non-organic adverts that follow the given advert in the advert list view
        /// model's multi-template list. It returns an empty list when that view model is not
        /// resolved or the advert is not found.
        /// </summary>
        public List<AdvertObjectView> GetNextAdvert(AdvertObjectView advert)
        {
            List<AdvertObjectView> list = new List<AdvertObjectView>();

            AdvertListViewModel advertListViewModel = Mvx.Resolve<IAdvertListViewModelAssembler>().ViewModel;

            if (advertListViewModel != null)
            {
                // Pairs each entry with its position and takes the first entry holding an item
                // with the same Id that is not a CompletedView entry.
                var x = advertListViewModel.AdvertMultiTemplateList.Select((v, i) => new { element = v, index = i })
                    .FirstOrDefault(item => item.element.Item != null && item.element.Item.Id == advert.Id && item.element.Type != MultiItemTemplateModel.MultiItemTemplate.CompletedView);

                if (x != null && x.index >= 0)
                {
                    // Walks every later entry to the end of the list. For [A, B organic, C] with A
                    // matched at 0, it returns [C]; entries with no Item are skipped.
                    for (int i = 1; x.index + i < advertListViewModel.AdvertMultiTemplateList.Count(); i++)
                    {
                        AdvertObjectView v = advertListViewModel.AdvertMultiTemplateList[x.index + i]?.Item;
                        if (v != null && !v.IsOrganic)
                            list.Add(v);
                    }
                }
            }

            return list;
        }

        public async Task<ObservableCollectionFast<AutoCompleteLocationsObjectView>> AutoCompleteLocations(string country, string prefix)
        {
            ObservableCollectionFast<AutoCompleteLocationsObjectView> autoCompleteLocations = new ObservableCollectionFast<AutoCompleteLocationsObjectView>();

            // An empty or null prefix returns an empty collection without a remote call.
            if (!string.IsNullOrEmpty(prefix))
                autoCompleteLocations = await Utils.LocationService.GetRemoteAutocompleteLocations(country, prefix);

            return autoCompleteLocations;
        }

        /// <summary>
        /// Only the profile, search, my-search and my-job page views are sent, and only when the
        /// country view is not showable; other names do nothing.
        /// </summary>
        public async Task TrackPageView(string pageViewName)
        {
            if (pageViewName == LocalyticsEnum.ProfilePageView.ToString() ||
                pageViewName == LocalyticsEnum.SearchPageView.ToString() ||
                pageViewName == LocalyticsEnum.MySearchPageView.ToString() ||
                pageViewName == LocalyticsEnum.MyJobPageView.ToString())
            {
                if (!Settings.IsCountryViewShowable)
                {
                    // The locally stored job seeker becomes the current Utils.JobSeeker. The user
                    // data is passed to Localytics only when it has a PostgresId, and each field
                    // is sent only when it is non-empty.
                    var user = await Utils.JobseekerService.GetJobSeekerLocallyByCountry(Settings.CurrentCountry);

                    Utils.JobSeeker = user;

                    if (!string.IsNullOrEmpty(user.PostgresId))
                    {
                        Utils.LocalyticsApi.SetUserId(user.PostgresId);
                        if (!string.IsNullOrEmpty(user.Email))
                            Utils.LocalyticsApi.SetUserEmail(user.Email);
                        if (!string.IsNullOrEmpty(user.Name))
                            Utils.LocalyticsApi.SetUserFirstName(user.Name);
                        if (!string.IsNullOrEmpty(user.Surname))
                            Utils.LocalyticsApi.SetUserLastName(user.Surname);
                    }

                    string VisitUUID = await Utils.JobseekerService.GetVisitUUID(Settings.CurrentCountry);
                    // The page-view id is built from the user's PostgresId; the visit id comes
                    // from the service for the current country.
                    string PageViewUUID = Converter.BuildPageUUID(user.PostgresId);
                    string UserId = ViewModel.UserEmailOrIdLogged;

                    string SourceType = "";
                    string SourceSource = "";

                    // Defaults to the enum's name, so a traffic source missing from the switch
                    // keeps that name as the medium, with empty type and source.
                    string SourceMedium = Settings.CurrentTrafficSource.ToString();

                    // Maps the traffic source to the type/medium/source triple, for example Email
                    // → community/email/jobalert and SEO → free/organic/google.
                    switch (Settings.CurrentTrafficSource)
                    {
                        case LanderexTrafficSource.None:
                            SourceType = "brand";
                            SourceMedium = "none";
                            SourceSource = "";
                            break;
                        case LanderexTrafficSource.Email:
                            SourceType = "community";
                            SourceMedium = "email";
                            SourceSource = "jobalert";
                            break;
                        case LanderexTrafficSource.Notification:
                            SourceType = "community";
                            SourceMedium = "notification";
                            SourceSource = "jobalert";
                            break;
                        case LanderexTrafficSource.SEO:
                            SourceType = "free";
                            SourceMedium = "organic";
                            SourceSource = "google";
                            break;
                        case LanderexTrafficSource.Localytics:
                            SourceType = "community";
                            SourceMedium = "notification";
                            SourceSource = "localytics";
                            break;
                    }

                    // Words, locations, page and result counts are sent empty or zero. Layout_Type
                    // is "mobileapp-" plus the lower-cased platform, and PostgresId is sent as 0
                    // when empty.
                    Utils.TrackingService.LogPageView(Settings.CurrentCountry, new TrackingPayload
                    {
                        UserId = UserId,
                        PageType = pageViewName,
                        Words = "",
                        Locations = "",
                        Page = 0,
                        Results = 0,
                        SourceType = SourceType,
                        SourceMedium = SourceMedium,
                        SourceSource = SourceSource,
                        Layout_Type = "mobileapp-" + DeviceInfo.Platform.ToLower(),
                        PageViewUUID = PageViewUUID,
                        VisitUUID = VisitUUID,
                        PostgresId = string.IsNullOrEmpty(user.PostgresId) ? 0 : Convert.ToInt64(user.PostgresId),
                        RequestUri = "",
                        UserIp = ""
                    });
                }
            }
        }

        /// <summary>
        /// Title-cases the city found for the current country's IP, then stores it on the view
        /// model and as a Localytics attribute. It returns the raw empty or null value without
        /// storing anything when no city is found.
        /// </summary>
        public async Task<string> GetWhereFromIp()
        {
            string city = await Utils.LocationService.GetCityFromIp(Settings.CurrentCountry);
            if (!string.IsNullOrEmpty(city))
            {
                city = Utils.ToTitleCase(city);
                ViewModel.WhereStatementFromIp = city;
                Utils.LocalyticsApi.SetUserAttribute(@"Last_City_From_Ip", city);
            }

            return city;
        }

        public int GetCountryRevenue()
        {
            // Delegates to the country service for the current country.
            return Utils.CountryService.GetCountryRevenue(Settings.CurrentCountry);
        }

        /// <summary>
        /// Sends an open-advert trace only for adverts that are neither sponsored nor promoted; the
        /// advert's Id must be numeric for the conversion.
        /// </summary>
        public async Task DWHOrganicTrace(AdvertObjectView item)
        {
            if (!item.IsSponsored && !item.IsPromoted)
                Utils.TrackingService.OpenAdvert(Convert.ToInt64(item.Id), item.PageviewUUID, Settings.CurrentCountry, item.PostgresId, item.ClickInfo, item.VisitUUID);
        }
    }
}
