using System;
using MvvmCross.Platform;
using Newtonsoft.Json;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform.Core;

namespace VALLAREN.BL.Core
{
    /// <summary>
    /// Builds the recent-searches list of a RecentSearchesViewModel; ViewModel must be set before
    /// any method here is called.
    /// </summary>
    public class RecentSearchesViewModelAssembler : IRecentSearchesViewModelAssembler
    {
        public RecentSearchesViewModel ViewModel { get; set; }

        public async Task Assembly(string country)
        {
            // When offline the service is never queried; the list is only cleared and
            // IsDisconnected set.
            var isConnected = await Utils.JobseekerService.IsConnected();
            if (isConnected)
            {
                try
                {
                    ViewModel.IsDisconnected = false;
                    var items = await Utils.JobseekerService.GetRecentSearchesByCountryWithNewJob(country);

                    // A null result and an empty one both take the clearing branch.
                    if (items?.Count > 0)
                    {
                        // The list is bound to the UI, so it is only changed on the main thread.
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            this.ViewModel.ListSearches.Reset(items);
                            this.ViewModel.GetBadge();
                            this.ViewModel.IsRecentSearchesExist = true;
                        });
                    }
                    else
                    {

                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            this.ViewModel.ListSearches.Clear();
                            this.ViewModel.IsRecentSearchesExist = false;
                        });
                    }

                    // This check may run before the queued main-thread update has applied, so it
                    // can see the old list.
                    if (ViewModel.ListSearches is null || ViewModel.ListSearches.Count() == 0)
                    {
                        Utils.LocalyticsApi.LogEvent(LocalyticsEnum.MySearchNoSearches.ToString());
                    }

                }
                catch (Exception ex)
                {
                    Mvx.TaggedError(this.GetType().Name, $"in RecentSearchesViewModelAssembler.Assembly, ex: {ex.Message}");
                    throw ex;
                }
            }
            else
            {
                ViewModel.IsDisconnected = true;

                MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                {
                    this.ViewModel.ListSearches.Clear();
                });
            }
        }

        public async Task ParseAndLoadFromNotifcation(string country, string statements)
        {
            // A null statements string reloads from the service; otherwise the parsed searches are
            // merged with new jobs.
            var items = statements == null ?
                                    await Utils.JobseekerService.GetRecentSearchesByCountryWithNewJob(country) :
                                    await Utils.JobseekerService.MergeMySearchesAndNewJob(country, VALLAREN.BL.Core.Converters.JobseekerConverter.FromStringToSearches(statements));

            // items is dereferenced here, so a null result from either call throws.
            ViewModel.IsRecentSearchesExist = items.Count > 0;

            MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
            {
                this.ViewModel.ListSearches.Reset(items);
                this.ViewModel.GetBadge();
            });

            Utils.JobseekerService.NotificationOpen(country);
        }


        /// <summary>
        /// id is a position in ListSearches, not a stored identifier; an out-of-range id returns an
        /// empty item and deletes nothing.
        /// </summary>
        public JobSeekerSearchesObjectView DeleteRecentSearch(int id)
        {
            JobSeekerSearchesObjectView searchItem = new JobSeekerSearchesObjectView();

            if (this.ViewModel.ListSearches.ElementAtOrDefault(id) != null)
            {
                searchItem = this.ViewModel.ListSearches[id];

                // The service delete happens right away, while the removal from the list is queued
                // on the main thread.
                DeleteSearch(searchItem);
                if (this.ViewModel.ListSearches != null && this.ViewModel.ListSearches[id] != null)
                {
                    MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                    {
                        this.ViewModel.ListSearches.RemoveAt(id);
                    });
                }
            }
            
            return searchItem;
        }

        private void DeleteSearch(JobSeekerSearchesObjectView item)
        {
            Utils.JobseekerService.DeleteRecentSearch(Settings.CurrentCountry, item.SearchWhat, item.SearchWhere);
        }

        /// <summary>
        /// Deletes from the last index down, so each queued removal still finds its item where it
        /// was, whether or not the removals before it have run.
        /// </summary>
        public void DeleteAllRecentSearch()
        {
            int count = this.ViewModel.ListSearches.Count;

            for (int i = 0; i < count; i++)
            {
                DeleteRecentSearch(count - 1 - i);
            }
        }
    }
}
