/*
 * Static helpers shared across the view models: string utilities for title-casing, extracting a
 * short id from a short URL and dropping one query parameter from a URL, a builder for advert
 * analytics attributes, and lazily resolved service accessors. Each accessor resolves its service
 * from the MvvmCross container on first read and then returns the instance cached in a static
 * field, so later reads skip the container. JobSeeker is a settable static slot shared by all
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Core.ViewModels;
using VALLAREN.BL.Core.Helpers.Interfaces;
using MvvmCross.Platform;
using MvvmCross.Localization;
using MvvmCross.Core.Navigation;
using System.Net.Http;

namespace VALLAREN.BL.Core
{
    public static class Utils
    {
        /// <summary>
        /// Static and settable from anywhere, so every caller sees whichever JobSeeker was assigned
        /// last.
        /// </summary>
        public static JobSeeker JobSeeker { get; set; }

        public const int MAX_TIME_SET_PASSWORD_SHOWABLE = 3;
        /// <summary>
        /// Number of characters GetShortIdFromShortUrl returns.
        /// </summary>
        public const int SHORT_ID_LENGHT = 12;

        public static string ToTitleCase(this string str)
        {
            // Both str and result hold the lowercased input; null stays null and an empty string
            // is returned unchanged.
            var result = str = str?.ToLower();
            if (!string.IsNullOrEmpty(str))
            {
                // Splitting on single spaces turns runs of spaces into empty words, which are
                // skipped and rejoined, so spacing is preserved: "NEW  york" becomes "New  York".
                var words = str.Split(' ');
                for (var i = 0; i < words.Length; i++)
                {
                    var s = words[i];
                    if (s.Length > 0)
                    {
                        // Only the first character is uppercased; the rest of the word stays
                        // lowercase from the earlier ToLower.
                        words[i] = s[0].ToString().ToUpper() + s.Substring(1);
                    }
                }
                result = string.Join(" ", words);
            }
            return result;
        }
        public static string GetShortIdFromShortUrl(string shortUrl)
        {
            // Takes the last 13 characters and drops the final one, returning the 12 before it:
            // "xyz/abcdefghijkl/" gives "abcdefghijkl". Inputs shorter than 13 characters make
            // Substring throw.
            var shortId = shortUrl.Substring(shortUrl.Length - (SHORT_ID_LENGHT + 1));
            return shortId.Remove(shortId.Length - 1);
        }
        public static string RemoveQueryStringByKey(string sURL, string sKey)
        {
            var result = string.Empty;
            var iQueryStringPos = sURL.IndexOf('?');

            // A URL without a query string, or whose query lacks the key, comes back unchanged.
            if (iQueryStringPos == -1)
            {
                return sURL;
            }

            // The key is located as the first occurrence of its text after the '?', and the offset
            // is then made absolute.
            var iKeyOffset = sURL.Substring(iQueryStringPos).IndexOf(sKey);

            if (iKeyOffset == -1)
            {
                return sURL;
            }

            var iQueryStringKeyPos = iKeyOffset + iQueryStringPos;
            var iAmpersandOffset = sURL.Substring(iQueryStringKeyPos).IndexOf('&');

            // With no '&' after the key it is the last parameter, so everything from the character
            // before it ('?' or '&') to the end is cut: "p?a=1&b=2" without "b" gives "p?a=1".
            if (iAmpersandOffset == -1)
            {
                result = sURL.Substring(0, Math.Max(iQueryStringKeyPos - 1, 0));
            }
            else
            {
                // Otherwise the key, its value and the following '&' are removed: "p?a=1&b=2"
                // without "a" gives "p?b=2".
                var iRemoveEnd = iAmpersandOffset + iQueryStringKeyPos + 1;
                result = sURL.Remove(iQueryStringKeyPos, iRemoveEnd - iQueryStringKeyPos);
            }

            return result;
        }

        /// <summary>
        /// Builds attribute pairs for an analytics event about one advert; the item must not be
        /// null since its flags are read directly.
        /// </summary>
        public static Dictionary<string, string> LocalyticsAttributeDictionary(AdvertObjectView item)
        {
            var dictionary = new Dictionary<string, string>();

            // Type is decided by precedence: a direct employer wins over a recruiter, and anything
            // else counts as a job board; SortBy, Radius and Website are added in every case.
            if (item.IsDirectEmployer)
            {
                dictionary.Add("Type", LocalyticsEnum.Employer.ToString());
            }
            else if (item.IsRecruiter)
            {
                dictionary.Add("Type", LocalyticsEnum.Recruiter.ToString());
            }
            else
            {
                dictionary.Add("Type", LocalyticsEnum.JobBoard.ToString());
            }

            dictionary.Add("SortBy", item.SortBy);
            dictionary.Add("Radius", item.Radius);
            dictionary.Add("Website", item.Website);
            return dictionary;
        }
        

        private static IMvxMessenger _messenger;
        public static IMvxMessenger Messenger
        {
            get
            {
                // Resolution needs the messenger registered in the container by the first read;
                // the same lazy pattern backs every accessor below.
                if (_messenger == null)
                {
                    _messenger = Mvx.Resolve<IMvxMessenger>();
                }
                return _messenger;
            }
        }



        private static ILocalyticsApi _localyticsApi;
        /// <summary>
        /// Used by the view models to log screen and button events.
        /// </summary>
        public static ILocalyticsApi LocalyticsApi
        {
            get
            {
                if (_localyticsApi == null)
                {
                    _localyticsApi = Mvx.Resolve<ILocalyticsApi>();
                }
                return _localyticsApi;
            }
        }

        private static ICountryService _countryService;
        public static ICountryService CountryService
        {
            get
            {

                if (_countryService == null)
                {
                    _countryService = Mvx.Resolve<ICountryService>();
                }
                return _countryService;
            }
        }

        private static IExperimentService _experimentService;
        public static IExperimentService ExperimentService
        {
            get
            {
                if (_experimentService == null)
                {
                    _experimentService = Mvx.Resolve<IExperimentService>();
                }
                return _experimentService;
            }
        }

        private static IFavouriteService _favouriteService;
        public static IFavouriteService FavouriteService
        {
            get
            {
                if (_favouriteService == null)
                {
                    _favouriteService = Mvx.Resolve<IFavouriteService>();
                }
                return _favouriteService;
            }
        }

        private static IJobSeekerService _jobseekerService;
        public static IJobSeekerService JobseekerService
        {
            get
            {
                if (_jobseekerService == null)
                {
                    _jobseekerService = Mvx.Resolve<IJobSeekerService>();
                }
                return _jobseekerService;
            }
        }

        private static ILocationService _locationService;
        public static ILocationService LocationService
        {
            get
            {
                if (_locationService == null)
                {
                    _locationService = Mvx.Resolve<ILocationService>();
                }
                return _locationService;
            }
        }

        private static INotificationService _notificationService;
        public static INotificationService NotificationService
        {
            get
            {
                if (_notificationService == null)
                {
                    _notificationService = Mvx.Resolve<INotificationService>();
                }
                return _notificationService;
            }
        }

        private static ISearchService _searchService;
        public static ISearchService SearchService
        {
            get
            {
                if (_searchService == null)
                {
                    _searchService = Mvx.Resolve<ISearchService>();
                }
                return _searchService;
            }
        }

        private static ITrackingService _trackingService;
        public static ITrackingService TrackingService
        {
            get
            {
                if (_trackingService == null)
                {
                    _trackingService = Mvx.Resolve<ITrackingService>();
                }
                return _trackingService;
            }
        }

        private static IMvxNavigationService _navigationService;
        public static IMvxNavigationService NavigationService
        {
            get
            {
                if (_navigationService == null)
                {
                    _navigationService = Mvx.Resolve<IMvxNavigationService>();
                }
                return _navigationService;
            }
        }

        private static IFirebaseService _firebaseService;
        public static IFirebaseService FirebaseSerice
        {
            get
            {

                if (_firebaseService == null)
                {
                    _firebaseService = Mvx.Resolve<IFirebaseService>();
                }
                return _firebaseService;
            }
        }
        private static IRepositoryFactory _repositoryFactory;

        public static IRepositoryFactory RepositoryFactory { 
            get
            {
                if(_repositoryFactory == null)
                {
                    _repositoryFactory = Mvx.Resolve<IRepositoryFactory>();
                }
                return _repositoryFactory;
            }
        }
        private static IConnectivityCheckWrapper _connectivityCheckWrapper;
        public static IConnectivityCheckWrapper ConnectivityCheckWrapper
        {
            get
            {
                if (_connectivityCheckWrapper == null)
                {
                    _connectivityCheckWrapper = Mvx.Resolve<IConnectivityCheckWrapper>();
                }
                return _connectivityCheckWrapper;
            }
        }
        private static IHTTPClientWrapper _clientWrapper;
        public static IHTTPClientWrapper HttpClientWrapper
        {
            get
            {
                if (_clientWrapper == null)
                {
                    _clientWrapper = Mvx.Resolve<IHTTPClientWrapper>();
                }
                return _clientWrapper;
            }
        }
    }
}
