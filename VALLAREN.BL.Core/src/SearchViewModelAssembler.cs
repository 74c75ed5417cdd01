/*
 * Populates the search screen's view model. When the jobseeker service reports a connection, it
 * loads up to four cached recent searches, applies the banner experiment, and loads up to five
 * courses for the most-clicked local search. When offline, it sets IsDisconnected and clears the
 * recent list. The view model's collections are changed only through main-thread dispatcher
 * actions, and ViewModel must be assigned first.
 */
using System;
using MvvmCross.Platform;
using Newtonsoft.Json;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Localization;
using MvvmCross.Platform.Core;

namespace VALLAREN.BL.Core
{
    public class SearchViewModelAssembler : ISearchViewModelAssembler
    {
        public SearchViewModel ViewModel { get; set; }
        public async Task Assembly(string country)
        {
            var isConnected = await Utils.JobseekerService.IsConnected();
            if (isConnected)
            {
                try
                {
                    ViewModel.IsDisconnected = false;
                    // These three loaders are started without await, so they run concurrently and
                    // Assembly returns before they finish.
                    LoadCachedSearches(country);
                    CheckBannerOnSearch();
                    LoadCourses(country);
                }
                catch (Exception ex)
                {
                    Mvx.TaggedError(this.GetType().Name, $"in SearchViewModelAssembler.Assembly, ex: {ex.Message}");
                    throw ex;
                }
            }
            else
            {
                ViewModel.IsDisconnected = true;

                MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                {
                    this.ViewModel.ListRecentSearches.Clear();
                });
            }
        }

        private async Task CheckBannerOnSearch()
        {
            var isBannerShowableRaw = await Utils.ExperimentService.GetValue(Settings.CurrentCountry, Constants.ExperimentKey.BANNER_SEARCH_ENABLED);

            // A missing or empty experiment value leaves IsBannerShowable unchanged. Otherwise the
            // value is parsed as an integer, so "1" shows the banner and "0" hides it.
            if (!string.IsNullOrEmpty(isBannerShowableRaw))
            {
                MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                {
                    this.ViewModel.IsBannerShowable = int.Parse(isBannerShowableRaw) > 0;
                });
            }
        }

        private async Task LoadCachedSearches(string country)
        {
            var searches = await Utils.JobseekerService.GetLastSearchesFromCacheByCountry(country);

            MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
            {
                // Take(4) caps the shown recent searches at four; a shorter list is shown whole.
                this.ViewModel.ListRecentSearches.Reset(searches.Take(4));
            });
        }

        private async Task LoadCourses(string country)
        {
            var localSearches = await Utils.JobseekerService.GetLocalSearches(country);
            // Picks the search with the most clicks, breaks ties by the earliest
            // LastSearchDateTime, and skips entries whose What is empty. For example, two searches
            // with 5 clicks each, dated the 1st and the 2nd, give the one from the 1st.
            var mostClickedSearch = localSearches.OrderByDescending(x => x.Clicks).ThenBy(x => x.LastSearchDateTime).FirstOrDefault(x => !String.IsNullOrEmpty(x.What));
            if (mostClickedSearch != null)
            {
                var listCoursesRaw = await Mvx.Resolve<ISearchService>().GetCoursesWithAllInfo(mostClickedSearch.What, mostClickedSearch.Where).ConfigureAwait(false);

                MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                {
                    if (ViewModel.ListCourses == null)
                        return;

                    this.ViewModel.ListCourses.Reset(listCoursesRaw.courses.Take(5));
                });
            }
        }

        public async Task<bool> UpdateAcquisitionInfo(string country, string referrer)
        {
            return await Utils.JobseekerService.UpdateJobseekerAcquisitionInfoByCountry(country, referrer);
        }
    }
}
