/*
 * Builds the paged search-result list for an advert list view model. Slot positions, page size,
 * sponsor distribution and direct-employer flags are read from experiment values as tasks.
 * Promoted and course queues are fetched alongside them, and a page of adverts is requested.
 * LoadAdverts then interleaves organic adverts, promoted items, courses, banners and notice rows
 * into ViewModel.AdvertMultiTemplateList by slot index. Assembly stores the tasks in fields, so
 * LoadMoreAdverts reuses the same positions, queues and flags, with _currentPage and _nextPage
 * carrying paging state between calls. Every change to the view model's lists is posted to the
 * main thread through the MvvmCross dispatcher.
 */
using VALLAREN.BL.Core.Helpers.Interfaces;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace VALLAREN.BL.Core
{
    public class AdvertListViewModelAssembler : IAdvertListViewModelAssembler, IBaseFavouriteAssembler
    {
        /// <summary>
        /// One-based page index. Assembly and LoadAdvertWithShortUrl reset it to 1, and
        /// LoadMoreAdverts increments it before each request. LoadAdverts treats page 1 specially
        /// for clearing and zero-result notices, and tracking and the promoted request send it as a
        /// string.
        /// </summary>
        private int _currentPage;
        /// <summary>
        /// Next-page link from the latest response with "api/v1/" removed. It is only overwritten
        /// when a response has a next link, and LoadMoreAdverts passes it to GetAdverts.
        /// </summary>
        private string _nextPage;
        /// <summary>
        /// These tasks are created once per Assembly and awaited wherever needed. A Task keeps its
        /// result, so every later page reuses the same values without new requests. The two queues
        /// are shared across pages, so an item dequeued on one page is gone for the next.
        /// </summary>
        private Task<List<int>> _promotedPosition;
        private Task<List<int>> _coursesPosition;
        private Task<Queue<AdvertObjectView>> _coursesList;
        private Task<Queue<AdvertObjectView>> _promotedList;
        private Task<List<int>> _bannerNativePositionn;
        private Task<List<int>> _bannerDisplayPosition;
        private Task<bool> _directEmployerEnabledOrganic;
        private Task<bool> _directEmployerEnabledSponsored;
        private Task<int> _pageSize;

        /// <summary>
        /// Must be set before any method here runs; only SaveAdvert checks it for null, and only
        /// after calling the favourite service.
        /// </summary>
        public AdvertListViewModel ViewModel { get; set; }

        /// <summary>
        /// Starts a fresh page-1 search. Nothing happens while the view model is busy, or when both
        /// What and Where are null or empty. LoadAdverts and LoadRecentSearches are called without
        /// await, so this method completes once the adverts response arrives, not once the list is
        /// built.
        /// </summary>
        public async Task Assembly()
        {
            _currentPage = 1;
            try
            {
                if (!ViewModel.IsBusy)
                {
                    if (!string.IsNullOrEmpty(ViewModel.Parameters.What) || !string.IsNullOrEmpty(ViewModel.Parameters.Where))
                    {
                        // The position tasks are created first because the promoted and course
                        // list tasks await them, to size their requests by the number of slots.
                        _promotedPosition = FetchPromotedPosition();
                        _coursesPosition = FetchCoursesPosition();
                        _coursesList = FetchCoursesList(_coursesPosition);
                        _promotedList = FetchPromotedList(_promotedPosition);
                        _bannerNativePositionn = FetchBannerNativePosition();
                        _bannerDisplayPosition = FetchBannerDisplayPosition();
                        _directEmployerEnabledOrganic = FetchDirectEmployerEnabledOrganic();
                        _directEmployerEnabledSponsored = FetchDirectEmployerEnabledSponsored();
                        _pageSize = FetchPageSize();
                        // GetAdverts receives the page-size and sponsor-distribution tasks
                        // themselves rather than their values. The returned tuple carries the
                        // links in Item1 and the adverts in Item2.
                        var searchPage = await Mvx.Resolve<ISearchService>().GetAdverts(Settings.CurrentCountry, ViewModel.Parameters.What, ViewModel.Parameters.Where, _pageSize, FetchSponsorDistribution(), _currentPage.ToString(), ViewModel.Parameters.Distance, ViewModel.Parameters.SortBy).ConfigureAwait(false);
                        this.LoadAdverts(searchPage.Item2, Mvx.Resolve<IFavouriteService>().GetAllFavouriteAdverts(Settings.CurrentCountry), searchPage.Item1, _bannerNativePositionn, _bannerDisplayPosition, _promotedPosition, _promotedList, _coursesPosition, _coursesList, _directEmployerEnabledOrganic, _directEmployerEnabledSponsored);
                        this.LoadRecentSearches();
                    }
                }
            }
            catch (Exception ex)
            {
                Mvx.TaggedError(GetType().Name, "in AdvertListViewModelAssembler.Assembly, ex: " + ex.Message);
                // The error message is logged under the type name, and the exception still
                // propagates to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// When connected, replaces the recent-search list with the cached searches for the current
        /// country, highest Id first. It then rebuilds ListSearchTerms as the distinct non-empty
        /// SearchWhat values in alphabetical order. When offline it flags IsDisconnected and
        /// empties both lists.
        /// </summary>
        public async Task LoadRecentSearches()
        {
            var isConnected = await Utils.JobseekerService.IsConnected();

            if (isConnected)
            {
                try
                {
                    ViewModel.IsDisconnected = false;

                    var jobseekerSearches = await Utils.JobseekerService.GetLastSearchesFromCacheByCountry(Settings.CurrentCountry);

                    if (jobseekerSearches != null)
                    {
                        // A null result from the cache leaves both lists as they were.
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            ViewModel.ListRecentSearches.Reset(jobseekerSearches.OrderByDescending(x => x.Id));
                            // Example: SearchWhat values "nurse", "", "driver", "nurse" become two
                            // rows, "driver" then "nurse", each holding only SearchWhat.
                            var searchTerms = ViewModel.ListRecentSearches.Where(x => !string.IsNullOrEmpty(x.SearchWhat)).Select(x => x.SearchWhat).GroupBy(x => x).Select(x => new JobSeekerSearchesObjectView() { SearchWhat = x.Key }).OrderBy(x => x.SearchWhat).ToList();
                            ViewModel.ListSearchTerms.Reset(searchTerms);
                        });
                    }
                }
                catch (Exception ex)
                {
                    Mvx.TaggedError(GetType().Name, "in SearchViewModelAssembler.LoadRecentSearches, ex: " + ex.Message);
                    throw ex;
                }
            }
            else
            {
                ViewModel.IsDisconnected = true;

                // clear dynamic lists
                MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                {
                    ViewModel.ListRecentSearches.Clear();
                    ViewModel.ListSearchTerms.Clear();
                });
            }
        }

        /// <summary>
        /// Requests exactly as many promoted adverts as there are promoted slots, for the current
        /// page. With the default positions 1, 9 and 16 the count sent is "3". The result is queued
        /// so LoadAdverts and FewResultLogic take items in server order.
        /// </summary>
        private async Task<Queue<AdvertObjectView>> FetchPromotedList(Task<List<int>> listPromotedPosition)
        {
            var Ads = await Mvx.Resolve<ISearchService>().GetPromoted(Settings.CurrentCountry, ViewModel.Parameters.What, ViewModel.Parameters.Where, (await listPromotedPosition).Count().ToString(), _currentPage.ToString()).ConfigureAwait(false);

            return new Queue<AdvertObjectView>(Ads.Item2);
        }

        private async Task<Queue<AdvertObjectView>> FetchCoursesList(Task<List<int>> listCoursesPosition)
        {
            var adverts = new Queue<AdvertObjectView>();

            // Only the "uk" country requests courses. Every other country gets an empty queue and
            // makes no call.
            if (Settings.CurrentCountry == "uk")
            {
                // The count comes from the course positions, so an empty position list asks for
                // "0" courses.
                var courses = await Mvx.Resolve<ISearchService>().GetCourses(Settings.CurrentCountry, ViewModel.Parameters.What, ViewModel.Parameters.Where, (await listCoursesPosition).Count().ToString()).ConfigureAwait(false);

                adverts = new Queue<AdvertObjectView>(courses.Item2);
            }

            return adverts;
        }

        /// <summary>
        /// Parses a pipe-separated experiment value, so "3|10" becomes [3, 10]. The list is empty
        /// for countries other than "uk" or when the value is empty. A non-numeric part makes
        /// int.Parse throw, faulting the task wherever it is later awaited.
        /// </summary>
        private async Task<List<int>> FetchCoursesPosition()
        {
            var coursesPosition = new List<int>();
            if (Settings.CurrentCountry == "uk")
            {
                var coursesPositionFromApi = await Mvx.Resolve<IExperimentService>().GetValue(Settings.CurrentCountry, Constants.ExperimentKey.ADVERTS_COURSES_POSITION);
                if (!string.IsNullOrEmpty(coursesPositionFromApi))
                {
                    coursesPosition = coursesPositionFromApi?.Split('|').Select(int.Parse).ToList();
                }
            }
            return coursesPosition;
        }

        /// <summary>
        /// A value parsing to a positive integer enables the flag: "1" gives true, while "0" or an
        /// empty value give false. Non-numeric text throws from int.Parse.
        /// </summary>
        private async Task<bool> FetchDirectEmployerEnabledSponsored()
        {
            var isDirectEmployerEnabledSponsored = false;
            var directEmployerEnabledSponsoredFromApi = await Mvx.Resolve<IExperimentService>().GetValue(Settings.CurrentCountry, Constants.ExperimentKey.DIRECT_EMPLOYER_ENABLED_SPONSORED);
            if (!string.IsNullOrEmpty(directEmployerEnabledSponsoredFromApi))
            {
                isDirectEmployerEnabledSponsored = int.Parse(directEmployerEnabledSponsoredFromApi) > 0;
            }
            return isDirectEmployerEnabledSponsored;
        }

        /// <summary>
        /// Same rule as the sponsored flag, for organic adverts: a positive integer is true, "0" or
        /// empty is false.
        /// </summary>
        private async Task<bool> FetchDirectEmployerEnabledOrganic()
        {
            var isDirectEmployerEnabledOrganic = false;
            var directEmployerEnabledOrganicFromApi = await Mvx.Resolve<IExperimentService>().GetValue(Settings.CurrentCountry, Constants.ExperimentKey.DIRECT_EMPLOYER_ENABLED_ORGANIC);
            if (!string.IsNullOrEmpty(directEmployerEnabledOrganicFromApi))
            {
                isDirectEmployerEnabledOrganic = int.Parse(directEmployerEnabledOrganicFromApi) > 0;
            }
            return isDirectEmployerEnabledOrganic;
        }

        /// <summary>
        /// Defaults to slots 5, 12 and 19. A non-empty experiment value replaces the whole list
        /// rather than adding to it.
        /// </summary>
        private async Task<List<int>> FetchBannerNativePosition()
        {
            var bannerNativePosition = new List<int> { 5, 12, 19 };
            var bannerNativePositionFromApi = await Mvx.Resolve<IExperimentService>().GetValue(Settings.CurrentCountry, Constants.ExperimentKey.ADVERTS_BANNER_NATIVE_POSITION);
            if (!string.IsNullOrEmpty(bannerNativePositionFromApi))
            {
                bannerNativePosition = bannerNativePositionFromApi?.Split('|').Select(int.Parse).ToList();
            }
            return bannerNativePosition;
        }

        /// <summary>
        /// Has the same defaults as the native positions. LoadAdverts tests display slots before
        /// native ones, so with both defaults in place every shared slot shows a display banner.
        /// </summary>
        private async Task<List<int>> FetchBannerDisplayPosition()
        {
            var bannerDisplayPosition = new List<int> { 5, 12, 19 };
            var bannerDisplayPositionFromApi = await Mvx.Resolve<IExperimentService>().GetValue(Settings.CurrentCountry, Constants.ExperimentKey.ADVERTS_BANNER_DISPLAY_POSITION);
            if (!string.IsNullOrEmpty(bannerDisplayPositionFromApi))
            {
                bannerDisplayPosition = bannerDisplayPositionFromApi?.Split('|').Select(int.Parse).ToList();
            }
            return bannerDisplayPosition;
        }

        private async Task<string> FetchSponsorDistribution()
        {
            // Sent as given when the experiment value is empty; otherwise the trimmed experiment
            // value replaces it.
            var sponsorDistribution = "7x10";
            var distributionType = await Mvx.Resolve<IExperimentService>().GetValue(Settings.CurrentCountry, Constants.ExperimentKey.ADVERTS_SPONSOR_DISTRIBUTION);
            if (!string.IsNullOrEmpty(distributionType))
            {
                sponsorDistribution = distributionType.Trim();
            }
            return sponsorDistribution;
        }

        private async Task<List<int>> FetchPromotedPosition()
        {
            // Default promoted slots, replaced wholesale by a non-empty pipe-separated experiment
            // value.
            var promotedPosition = new List<int> { 1, 9, 16 };
            var promotedPositionFromApi = await Mvx.Resolve<IExperimentService>().GetValue(Settings.CurrentCountry, Constants.ExperimentKey.ADVERTS_PROMOTED_POSITION);
            if (!string.IsNullOrEmpty(promotedPositionFromApi))
            {
                promotedPosition = promotedPositionFromApi?.Split('|').Select(int.Parse).ToList();
            }
            return promotedPosition;
        }

        private async Task<int> FetchPageSize()
        {
            // Default size 18 is returned when the experiment value is empty.
            var pageSize = 18;
            var pageSizeFromApi = await Mvx.Resolve<IExperimentService>().GetValue(Settings.CurrentCountry, Constants.ExperimentKey.ADVERTS_PAGE_SIZE).ConfigureAwait(false);
            if (!string.IsNullOrEmpty(pageSizeFromApi))
            {
                // int.TryParse writes 0 into pageSize when parsing fails. So "24 " gives 24, but
                // "abc" gives 0 rather than 18.
                int.TryParse(pageSizeFromApi.Trim(), out pageSize);
            }
            return pageSize;
        }

        /// <summary>
        /// Reads the locally stored job seeker for the country. It copies IsConfirmed to the view
        /// model, which LoadAdverts uses to allow the "new" row style, and caches the user in
        /// Utils.JobSeeker.
        /// </summary>
        public async Task IsUserLogged()
        {
            var user = await Utils.JobseekerService.GetJobSeekerLocallyByCountry(Settings.CurrentCountry);
            ViewModel.IsConfirmed = user.IsConfirmed;
            Utils.JobSeeker = user;
        }

        /// <summary>
        /// Time of the last accepted LoadMoreAdverts request. MinValue lets the first call pass the
        /// 500 ms check; it is compared against DateTime.UtcNow.
        /// </summary>
        private DateTime lastSearchMake = DateTime.MinValue;

        /// <summary>
        /// Turns one page of adverts into list rows. An empty or null page logs a zero-result
        /// event, may clear or show the distance-filter notice, and tracks a page view with 0
        /// results. Otherwise it walks slot indexes and fills each slot by priority. Afterwards it
        /// handles the end of results, stores the next link, and may chain another page while the
        /// list is short.
        /// </summary>
        private async Task LoadAdverts(List<AdvertObjectView> items, Task<List<AdvertObjectView>> favouriteAdverts, Links links, Task<List<int>> listBannerNativePosition, Task<List<int>> listBannerDisplayPosition, Task<List<int>> listPromotedPosition, Task<Queue<AdvertObjectView>> listPromoted, Task<List<int>> listCoursesPosition, Task<Queue<AdvertObjectView>> listCourses, Task<bool> isDirectEmployerEnabledOrganic, Task<bool> isDirectEmployerEnabledSponsored)
        {
            // The tracked request URI is the response's self link, or an empty string when links
            // or self are missing.
            string searchUrl = links != null && !string.IsNullOrEmpty(links.self) ? links.self : "";
            bool showZeroResultMessage = false;
            bool showZeroResultForFilter = false;
            // Only on page 1, a first item carrying IsZeroResult makes slot 0 show the zero-result
            // header instead of the sign-up banners.
            if (_currentPage == 1 && items != null && items.Count > 0)
            {
                if (items[0].IsZeroResult)
                {
                    showZeroResultMessage = true;
                }
            }

            if (_currentPage == 1)
            {
                // The distance-filter notice applies only to an empty page 1 with a Distance set.
                if (items == null || items.Count == 0)
                {
                    if (!string.IsNullOrEmpty(ViewModel.Parameters.Distance))
                    {
                        showZeroResultForFilter = true;
                    }
                }
            }

            // Re-reads the user on every page, so the banner rules and tracking see the counters
            // saved by earlier pages.
            var user = await Utils.JobseekerService.GetJobSeekerLocallyByCountry(Settings.CurrentCountry);
            Utils.JobSeeker = user;

            var pageUUID = "";
            if (items == null || items.Count == 0)
            {
                var localyticsParameters = new Dictionary<string, string>();
                localyticsParameters.Add("What", ViewModel.Parameters.What);
                localyticsParameters.Add("Where", ViewModel.Parameters.Where);
                localyticsParameters.Add("FromFilter", showZeroResultForFilter.ToString());
                localyticsParameters.Add("IsZeroResult", ViewModel.AdvertMultiTemplateList == null || (ViewModel.AdvertMultiTemplateList != null && ViewModel.AdvertMultiTemplateList.Count == 0) ? "true" : "false");
                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.ResultPageZeroResult.ToString(), localyticsParameters);

                // Only a non-null empty page 1 clears the list; a null page 1 leaves existing rows
                // in place.
                if (_currentPage == 1 && items != null)
                {
                    MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                    {
                        ViewModel.AdvertMultiTemplateList.Clear();
                    });
                }
                // An empty page 1 marks the end of results, while an empty later page sets false
                // here. The final dispatched action still sets it true when there is no next link.
                ViewModel.NoMoreAdverts = _currentPage == 1;

                if (showZeroResultForFilter)
                {
                    ZeroResultFromFilterLogic(listCourses);
                }

                var visitUUID = await Mvx.Resolve<ISearchService>().GetVisitUUID(Settings.CurrentCountry);
                // With no items to supply identifiers, the page UUID is built from the user's
                // PostgresId and the visit UUID is fetched from the search service.
                TrackingPageView(0, Converter.BuildPageUUID(user.PostgresId), visitUUID, user.PostgresId, searchUrl, user).ConfigureAwait(false);
            }
            else
            {
                var resultNumber = 0;
                // The first organic item's PageviewUUID becomes the page UUID, which promoted
                // items are rewritten to carry.
                pageUUID = items[0].PageviewUUID;
                var listAdverts = new Queue<AdvertObjectView>(items);
                var totalCount = ViewModel.AdvertMultiTemplateList.Count + items.Count;
                var bannerNativeCount = totalCount + (await listBannerNativePosition).Count;
                var bannerDisplayCount = bannerNativeCount + (await listBannerDisplayPosition).Count;
                // maxCount is an upper bound on slots: existing rows plus this page's items plus
                // every banner and promoted slot. Example: empty list, 18 items and the default
                // 3+3+3 positions give 0+18+3+3+3 = 27, so slots run 0 to 26.
                var maxCount = bannerDisplayCount + (await listPromotedPosition).Count;
                // Counts rows that occupy slots, leaving out notices and placeholders. This makes
                // a later page resume numbering where the previous page stopped.
                var index = ViewModel.AdvertMultiTemplateList.Count(arg => arg.Type == MultiItemTemplateModel.MultiItemTemplate.DirectEmployerView || arg.Type == MultiItemTemplateModel.MultiItemTemplate.ItemView || arg.Type == MultiItemTemplateModel.MultiItemTemplate.NewItemView || arg.Type == MultiItemTemplateModel.MultiItemTemplate.PromotedView || arg.Type == MultiItemTemplateModel.MultiItemTemplate.CoursesView || arg.Type == MultiItemTemplateModel.MultiItemTemplate.BannerViewNative || arg.Type == MultiItemTemplateModel.MultiItemTemplate.BannerViewDisplay);
                var numberOfZeroResult = Math.Max(ViewModel.AdvertMultiTemplateList.ToList().FindIndex(x => x.Type == MultiItemTemplateModel.MultiItemTemplate.PlaceholderTitleView), 0);
                if (index > 0)
                {
                    // Example: 24 counted rows and no placeholder resume at slot 25. If
                    // ZeroResultLogic put the placeholder title at list position 3, the start
                    // moves back by 3 to slot 22.
                    index = index + 1 - numberOfZeroResult;
                }

                for (var i = index; i < maxCount; i++)
                {
                    // Slot 0 is only reached when the list had no counted rows, which is normally
                    // on page 1.
                    if (i == 0)
                    {
                        if (showZeroResultMessage)
                        {
                            await ZeroResultLogic(items, listCourses);
                        }
                        else
                        {
                            await SignUpInSerpLogic(user);
                        }
                    }

                    // Priority for each slot is display banner, native banner, promoted (only
                    // while the queue has items), "uk" course (only while courses remain), then
                    // organic. A promoted or course slot with an empty queue falls through to an
                    // organic advert.
                    if ((await listBannerDisplayPosition).Contains(i))
                    {
                        // display banner
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Type = MultiItemTemplateModel.MultiItemTemplate.BannerViewDisplay });
                        });
                    }
                    else if ((await listBannerNativePosition).Contains(i))
                    {
                        // native banner
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Type = MultiItemTemplateModel.MultiItemTemplate.BannerViewNative });
                        });
                    }
                    else if ((await listPromotedPosition).Count != 0 && (await listPromotedPosition).Contains(i) && (await listPromoted).Count > 0)
                    {
                        // promoted
                        var itemPromoted = (await listPromoted).Dequeue();
                        if ((await favouriteAdverts).FirstOrDefault(x => x.Id == itemPromoted.Id) != null)
                        {
                            itemPromoted.IsFavourite = true;
                        }
                        itemPromoted.PromotedText = ViewModel.TextSource.GetText("PromotedLabel");
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = itemPromoted, Type = MultiItemTemplateModel.MultiItemTemplate.PromotedView });
                        });
                        // The promoted item's URL and PageviewUUID are switched to this page's
                        // UUID. The same object is what the queued row shows.
                        itemPromoted.Url = itemPromoted.Url.Replace(itemPromoted.PageviewUUID, pageUUID);
                        itemPromoted.PageviewUUID = pageUUID;
                        // resultNumber counts promoted, course and organic rows but not banners,
                        // and is reported as the page's result count.
                        resultNumber++;
                    }
                    else if (Settings.CurrentCountry == "uk" && (await listCourses).Count != 0 && (await listCoursesPosition).Contains(i))
                    {
                        // uk courses
                        var itemCourses = (await listCourses).Dequeue();
                        itemCourses.Company = ViewModel.TextSource.GetText("CoursesLabel");
                        itemCourses.ViewDetails = ViewModel.TextSource.GetText("ReedUkInfoTxt");
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = itemCourses, Type = MultiItemTemplateModel.MultiItemTemplate.CoursesView });
                        });
                        resultNumber++;
                        Utils.LocalyticsApi.LogEvent(LocalyticsEnum.CoursesImpressions.ToString());

                        Mvx.GetSingleton<IFirebaseService>().TrackEvent(LocalyticsEnum.CoursesImpressions.ToString());
                    }
                    else
                    {
                        // organic or sponsored
                        if (listAdverts.Count == 0)
                        {
                            // Once the organic queue is empty the loop stops. Later slots,
                            // promoted or banner ones included, stay unfilled for this page.
                            break;
                        }
                        var item = listAdverts.Dequeue();
                        var type = MultiItemTemplateModel.MultiItemTemplate.ItemView;
                        if ((await favouriteAdverts).FirstOrDefault(x => x.Id == item.Id) != null)
                        {
                            item.IsFavourite = true;
                        }
                        if (item.IsNew)
                        {
                            // The "new" style needs a confirmed user or enabled notifications;
                            // otherwise a new advert shows as a plain item.
                            if (ViewModel.IsConfirmed || !DeviceInfo.IsNotificationDisabled)
                            {
                                type = MultiItemTemplateModel.MultiItemTemplate.NewItemView;
                                item.NewAdvertText = ViewModel.TextSource.GetText("NewLabel");
                            }
                        }
                        var isDirectEmployerEnabledOrganicLocal = await isDirectEmployerEnabledOrganic;
                        var isDirectEmployerEnabledSponsoredLocal = await isDirectEmployerEnabledSponsored;
                        // Direct-employer styling overrides the "new" style. It needs the item to
                        // be direct-employer and either organic with the organic flag on, or
                        // sponsored with the sponsored flag on.
                        if ((item.IsDirectEmployer && item.IsOrganic && await isDirectEmployerEnabledOrganic) || (item.IsDirectEmployer && item.IsSponsored && await isDirectEmployerEnabledSponsored))
                        {
                            type = MultiItemTemplateModel.MultiItemTemplate.DirectEmployerView;
                            item.DirectEmployerText = ViewModel.TextSource.GetText("EmployerLabel");
                        }
                        // The publish date shows only when the sort is the publish-date filter,
                        // compared by string form.
                        item.IsPublishDateShowable = ViewModel.Parameters.SortBy.ToString() == Filters.PUBLISH_DATE.ToString();
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = item, Type = type });
                        });
                        resultNumber++;
                    }
                }
                // Tracking uses the visit UUID and PostgresId of the first item and is not
                // awaited.
                TrackingPageView(resultNumber, pageUUID, items[0].VisitUUID, items[0].PostgresId, searchUrl, user).ConfigureAwait(false);
                var multiTemplateListLocal = ViewModel.AdvertMultiTemplateList;
                // The rows are added on the main thread, so the list is read there, after them.
                MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                {
                    ViewModel.LocalyticsLogWithObjectParameter(LocalyticsEnum.ResultsPageView.ToString(), new LocalyticsAdvertListParameters() { What = ViewModel.Parameters.What, Where = ViewModel.Parameters.Where, Distance = ViewModel.Parameters.Distance, PromotedDisplayed = multiTemplateListLocal.Any(x => x.Type == MultiItemTemplateModel.MultiItemTemplate.PromotedView), SortBy = ViewModel.Parameters.SortBy, Source = ViewModel.Parameters.SourceMedium.ToLower(), ZeroResultDisplayed = multiTemplateListLocal.Any(x => x.Type == MultiItemTemplateModel.MultiItemTemplate.ZeroResultView) });
                });
            }
            MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
            {
                // Runs at the end of results: a null page, missing links or no next link. The
                // Completed row is added at most once, because its presence is checked first.
                if (items == null || links == null || links.next == null)
                {
                    ViewModel.NoMoreAdverts = true;
                    if (ViewModel.NoMoreAdverts && ViewModel.AdvertMultiTemplateList != null)
                    {
                        if (!ViewModel.AdvertMultiTemplateList.Any(x => x.Type == MultiItemTemplateModel.MultiItemTemplate.CompletedView))
                        {
                            // Before the Completed row, FewResultLogic may top up a short list
                            // with promoted items, courses and a banner.
                            FewResultLogic(favouriteAdverts, listPromoted, listCourses, pageUUID);

                            ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = new AdvertObjectView { Title = ViewModel.TextSource.GetText("CompletedTitle"), ViewDetails = ViewModel.TextSource.GetText("CompletedText") }, Type = MultiItemTemplateModel.MultiItemTemplate.CompletedView });
                            // Counts advert-like rows only, with banners and notices left out, to
                            // pick the size bucket for the completion event.
                            var numberOfAds = ViewModel.AdvertMultiTemplateList.Count(arg => arg.Type == MultiItemTemplateModel.MultiItemTemplate.DirectEmployerView || arg.Type == MultiItemTemplateModel.MultiItemTemplate.ItemView || arg.Type == MultiItemTemplateModel.MultiItemTemplate.NewItemView || arg.Type == MultiItemTemplateModel.MultiItemTemplate.PromotedView || arg.Type == MultiItemTemplateModel.MultiItemTemplate.CoursesView);
                            string less = "";
                            // Example: 7 advert rows log Less "10". Any count above 20 leaves less
                            // empty, so no event is logged.
                            if (numberOfAds <= 5)
                            {
                                less = "5";
                            }
                            else if (numberOfAds <= 10)
                            {
                                less = "10";
                            }
                            else if (numberOfAds <= 15)
                            {
                                less = "15";
                            }
                            else if (numberOfAds <= 20)
                            {
                                less = "20";
                            }

                            if (!string.IsNullOrEmpty(less))
                            {
                                var localyticsParameters = new Dictionary<string, string>();
                                localyticsParameters.Add("Less", less);
                                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.ResultPageCompletedAdvertList.ToString(), localyticsParameters);
                            }
                        }
                    }
                }
            });
            if (items != null && links != null && links.next != null)
            {
                // For example, a next link containing "api/v1/search?page=2" is stored as
                // "search?page=2".
                _nextPage = links.next.Replace("api/v1/", "");
            }

            // If the list is still short after this page (6 rows or fewer) the next page is
            // requested at once so the screen fills; the 500 ms guard in LoadMoreAdverts still
            // applies. The count is read on the main thread, once this page's rows are in.
            MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
            {
                if (items != null && links != null && links.next != null && ViewModel.AdvertMultiTemplateList.Count <= 6)
                {
                    LoadMoreAdverts();
                }
            });

            // The progress loader is dismissed once this page's actions are queued, on both the
            // empty and non-empty paths.
            Mvx.Resolve<IProgressLoader>().Dismiss();
        }

        /// <summary>
        /// Chooses at most one sign-up style banner for slot 0, and only for an unconfirmed user. A
        /// user with an email gets the confirmation alert once per calendar day. A user without one
        /// gets the email banner or, failing that, the social banner. Any banner shown saves the
        /// updated counters and dates.
        /// </summary>
        private async Task SignUpInSerpLogic(JobSeeker user)
        {
            bool shouldShowBanner = false;
            if (!user.IsConfirmed)
            {
                if (!string.IsNullOrEmpty(user.Email) && !user.IsConfirmed)
                {
                    if (DateTime.Now.Date != user.LastConfirmationBannerShown.Date)
                    {
                        // Only the date is updated here and no counter, so the confirmation alert
                        // can return every day.
                        user.LastConfirmationBannerShown = DateTime.Now;
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = new AdvertObjectView { Title = ViewModel.TextSource.GetText("ConfirmationVerifyAlertTitle"), ViewDetails = ViewModel.TextSource.GetText("ConfirmEmailOL") }, Type = MultiItemTemplateModel.MultiItemTemplate.OpenEmailAlert });
                        });
                        shouldShowBanner = true;
                        Utils.LocalyticsApi.LogEvent(LocalyticsEnum.OpenEmailSerpView.ToString());
                    }
                }

                if (string.IsNullOrEmpty(user.Email))
                {
                    // The email banner needs a new day, fewer than 5 views, and fewer email views
                    // than social views. Example: email 2 and social 3 shows it and makes email 3.
                    // The next day, 3 is not below 3, so the social banner shows instead.
                    if (DateTime.Now.Date != user.LastSearchFromMySearch.Date && user.EmailBannerOccurencesView < 5 && user.EmailBannerOccurencesView < user.SocialBannerOccurencesView)
                    {
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = new AdvertObjectView { Title = ViewModel.TextSource.GetText("SerpSignUpTitleEnabled"), ViewDetails = ViewModel.TextSource.GetText("SerpSignUpText" + (DeviceInfo.IsNotificationDisabled ? "Disabled" : "Enabled")) }, Type = MultiItemTemplateModel.MultiItemTemplate.EmailViewAlert });
                        });
                        Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpEmailSerpView.ToString());
                        user.LastSearchFromMySearch = DateTime.Now;
                        user.EmailBannerOccurencesView += 1;
                        shouldShowBanner = true;
                    }
                }

                // The social banner is the fallback only when no email banner was shown this time,
                // and has its own daily check and 5-view cap.
                if (string.IsNullOrEmpty(user.Email) && !shouldShowBanner)
                {
                    if (DateTime.Now.Date != user.LastSearchFromHome.Date && user.SocialBannerOccurencesView < 5)
                    {
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = new AdvertObjectView { Title = ViewModel.TextSource.GetText("SignIn"), ViewDetails = ViewModel.TextSource.GetText("SerpSignUpSocialText") }, Type = MultiItemTemplateModel.MultiItemTemplate.SocialViewAlert });
                        });
                        Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpSocialSerpView.ToString());
                        user.LastSearchFromHome = DateTime.Now;
                        user.SocialBannerOccurencesView += 1;
                        shouldShowBanner = true;
                    }
                }

                if (shouldShowBanner)
                {
                    // Persists the changed banner counters and dates so later pages and sessions
                    // apply the same limits. It is not awaited.
                    Utils.JobseekerService.UpdateJobSeekerUserBannerView(Settings.CurrentCountry, user);
                }
            }
        }

        /// <summary>
        /// Adds the zero-result block at the head of the list: header, display banner, up to three
        /// courses, then a placeholder title. LoadAdverts finds that placeholder's position to
        /// offset slot numbering on later pages.
        /// </summary>
        private async Task ZeroResultLogic(List<AdvertObjectView> items, Task<Queue<AdvertObjectView>> listCourses)
        {
            string titleToShow = ViewModel.TextSource.GetText("ZeroResultsTitle") + " " + ViewModel.Parameters.What + " | " + ViewModel.Parameters.Where;
            string descriptionToShow = ViewModel.TextSource.GetText("ZeroResultsText");
            // Compared without case in the current culture. If only the term differs from What,
            // the What texts are used; if only the place differs from Where, the Where texts. When
            // both differ or both match, the general title with "What | Where" stays.
            if (!string.Equals(items[0].SearchTerm, ViewModel.Parameters.What, StringComparison.CurrentCultureIgnoreCase) && string.Equals(items[0].SearchWhere, ViewModel.Parameters.Where, StringComparison.CurrentCultureIgnoreCase))
            {
                titleToShow = ViewModel.TextSource.GetText("ZeroResultsWhatTitle") + " " + ViewModel.Parameters.What;
                descriptionToShow = ViewModel.TextSource.GetText("ZeroResultsWhatText");
            }
            else if (string.Equals(items[0].SearchTerm, ViewModel.Parameters.What, StringComparison.CurrentCultureIgnoreCase) && !string.Equals(items[0].SearchWhere, ViewModel.Parameters.Where, StringComparison.CurrentCultureIgnoreCase))
            {
                titleToShow = ViewModel.TextSource.GetText("ZeroResultsWhereTitle") + " " + ViewModel.Parameters.Where;
                descriptionToShow = ViewModel.TextSource.GetText("ZeroResultsWhereText");
            }
            MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
            {
                ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = new AdvertObjectView { Title = titleToShow, ViewDetails = descriptionToShow }, Type = MultiItemTemplateModel.MultiItemTemplate.ZeroResultView });
                ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Type = MultiItemTemplateModel.MultiItemTemplate.BannerViewDisplay });
            });

            await AddCourses(listCourses);

            MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
            {
                ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = new AdvertObjectView { Title = ViewModel.TextSource.GetText("RelatedJobTitle").ToUpper() }, Type = MultiItemTemplateModel.MultiItemTemplate.PlaceholderTitleView });
            });
        }

        /// <summary>
        /// For an empty distance-filtered page 1, replaces the whole list with the filter notice
        /// and a display banner, then adds up to three courses.
        /// </summary>
        private async Task ZeroResultFromFilterLogic(Task<Queue<AdvertObjectView>> listCourses)
        {
            MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
            {
                ViewModel.AdvertMultiTemplateList.Clear();
                ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = new AdvertObjectView { Title = ViewModel.TextSource.GetText("RadiusZeroResultTitle"), ViewDetails = ViewModel.TextSource.GetText("RadiusZeroResultText") }, Type = MultiItemTemplateModel.MultiItemTemplate.ZeroResultViewFromFilter });
                ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Type = MultiItemTemplateModel.MultiItemTemplate.BannerViewDisplay });
            });

            await AddCourses(listCourses);
        }

        /// <summary>
        /// Adds up to three "uk" courses from the shared queue, logging an impression to Localytics
        /// and Firebase for each. It returns the passed resultNumber plus the number added. Other
        /// countries add nothing and get resultNumber back unchanged.
        /// </summary>
        private async Task<int> AddCourses(Task<Queue<AdvertObjectView>> listCourses, int resultNumber = 0)
        {
            if (Settings.CurrentCountry == "uk")
            {
                var coursesLoaded = 0;
                var maxCoursesToLoad = 3;
                while (coursesLoaded < maxCoursesToLoad && (await listCourses).Count > 0)
                {
                    // uk courses
                    var itemCourses = (await listCourses).Dequeue();
                    itemCourses.Company = ViewModel.TextSource.GetText("CoursesLabel");
                    itemCourses.ViewDetails = ViewModel.TextSource.GetText("ReedUkInfoTxt");
                    MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                    {
                        ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = itemCourses, Type = MultiItemTemplateModel.MultiItemTemplate.CoursesView });
                    });
                    coursesLoaded++;
                    resultNumber++;
                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.CoursesImpressions.ToString());

                    Mvx.GetSingleton<IFirebaseService>().TrackEvent(LocalyticsEnum.CoursesImpressions.ToString());
                }
            }
            return resultNumber;
        }

        /// <summary>
        /// Tops up a short final list when its total row count, any type, is below the page size.
        /// It adds up to two promoted items, up to three courses and one extra banner. It reads
        /// _pageSize and the banner position fields directly, so Assembly must have set them.
        /// </summary>
        private async Task FewResultLogic(Task<List<AdvertObjectView>> favouriteAdverts, Task<Queue<AdvertObjectView>> listPromoted, Task<Queue<AdvertObjectView>> listCourses, string pageUUID)
        {
            var totalCount = ViewModel.AdvertMultiTemplateList.Count();
            if (totalCount < await _pageSize)
            {
                var promotedLoaded = 0;
                var maxPromotedToLoad = 2;
                while (promotedLoaded < maxPromotedToLoad && (await listPromoted).Count > 0)
                {
                    var itemPromoted = (await listPromoted).Dequeue();
                    if ((await favouriteAdverts).FirstOrDefault(x => x.Id == itemPromoted.Id) != null)
                    {
                        itemPromoted.IsFavourite = true;
                    }
                    itemPromoted.PromotedText = ViewModel.TextSource.GetText("PromotedLabel");
                    MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                    {
                        ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Item = itemPromoted, Type = MultiItemTemplateModel.MultiItemTemplate.PromotedView });
                    });
                    // Promoted items get the same page-UUID rewrite as in LoadAdverts.
                    itemPromoted.Url = itemPromoted.Url.Replace(itemPromoted.PageviewUUID, pageUUID);
                    itemPromoted.PageviewUUID = pageUUID;
                    promotedLoaded++;
                }

                await AddCourses(listCourses);

                // One more banner is added only while fewer than 4 banners of either kind exist.
                if (ViewModel.AdvertMultiTemplateList.Count(arg => arg.Type == MultiItemTemplateModel.MultiItemTemplate.BannerViewNative || arg.Type == MultiItemTemplateModel.MultiItemTemplate.BannerViewDisplay) < 4)
                {
                    var type = MultiItemTemplateModel.MultiItemTemplate.BannerViewNative;
                    // Display wins only when there are more display positions than native ones.
                    // With the defaults, 3 against 3, a native banner is added.
                    if ((await _bannerDisplayPosition).Count() > (await _bannerNativePositionn).Count())
                    {
                        type = MultiItemTemplateModel.MultiItemTemplate.BannerViewDisplay;
                    }
                    MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                    {
                        ViewModel.AdvertMultiTemplateList.Add(new MultiItemTemplateModel { Type = type });
                    });
                }
            }
        }

        /// <summary>
        /// Sends one search page view for the current page and then clears DeviceInfo.VisitUUID.
        /// The send is not awaited.
        /// </summary>
        private async Task TrackingPageView(int resultNumber, string pageViewUUID, string visitUUID, string postgresId, string requestUri, JobSeeker user)
        {
            Utils.TrackingService.LogPageView(Settings.CurrentCountry, new TrackingPayload
            {
                UserId = string.IsNullOrEmpty(user.UserId) ? user.Email : user.UserId,
                PageType = "search",
                Words = ViewModel.Parameters.What,
                Locations = ViewModel.Parameters.Where,
                Page = _currentPage,
                Results = resultNumber,
                SourceType = ViewModel.Parameters.SourceType,
                SourceMedium = ViewModel.Parameters.SourceMedium,
                SourceSource = ViewModel.Parameters.TrafficSource,
                Layout_Type = "mobileapp-" + DeviceInfo.Platform.ToLower(),
                PageViewUUID = pageViewUUID,
                VisitUUID = visitUUID,
                PostgresId = Convert.ToInt64(postgresId),
                RequestUri = requestUri,
                UserIp = ""
            }).ConfigureAwait(false);
            DeviceInfo.VisitUUID = "";
        }

        /// <summary>
        /// Fetches the next page using the stored next link and the tasks from Assembly. It does
        /// nothing once NoMoreAdverts is set, or within 500 ms of the last accepted call. Example:
        /// two calls 200 ms apart send only the first request.
        /// </summary>
        public async Task LoadMoreAdverts()
        {
            if (!ViewModel.NoMoreAdverts)
            {
                // block search multiple times in a row
                if ((DateTime.UtcNow - lastSearchMake).TotalMilliseconds > 500)
                {
                    lastSearchMake = DateTime.UtcNow;
                    // The page number is advanced before the request, so the promoted and tracking
                    // page values match the page being fetched.
                    _currentPage++;
                    var searchPage = await Mvx.Resolve<ISearchService>().GetAdverts(Settings.CurrentCountry, _nextPage, ViewModel.Parameters.What, ViewModel.Parameters.Where, _currentPage.ToString()).ConfigureAwait(false);
                    LoadAdverts(searchPage.Item2, Mvx.Resolve<IFavouriteService>().GetAllFavouriteAdverts(Settings.CurrentCountry), searchPage.Item1, _bannerNativePositionn, _bannerDisplayPosition, _promotedPosition, _promotedList, _coursesPosition, _coursesList, _directEmployerEnabledOrganic, _directEmployerEnabledSponsored);
                }
            }
        }

        public void SetAdUnitId()
        {
            // The ad unit id is the country tag from the country service for the current country.
            ViewModel.AdUnitId = Mvx.Resolve<ICountryService>().GetCountryTag(Settings.CurrentCountry);
        }

        public void SetContextUrl()
        {
            // Builds the context URL from the country subdomain with What and Where inserted as
            // given. A null Parameters contributes empty strings.
            ViewModel.UrlContext = "http://" + Settings.CurrentCountry + ".landerex.com/?w=" + ViewModel.Parameters?.What + "&l=" + ViewModel.Parameters?.Where + "&r=auto";
        }

        /// <summary>
        /// Resets paging to page 1, starts a fresh page-size fetch and asks the search service to
        /// resolve a short URL. The UI stays frozen for the request. Only _pageSize is refreshed,
        /// so the other stored tasks keep whatever Assembly last set.
        /// </summary>
        public async Task<JobSeekerSearch> LoadAdvertWithShortUrl(string shortUrl)
        {
            ViewModel.FreezeUI();
            _currentPage = 1;
            _pageSize = FetchPageSize();
            var result = await Mvx.Resolve<ISearchService>().GetAdvertsWithShortUrl(Settings.CurrentCountry, shortUrl, _pageSize, FetchSponsorDistribution());
            ViewModel.UnfreezeUI();

            return result;
        }

        /// <summary>
        /// The incoming advert's IsFavourite decides between saving and removing. The flag is then
        /// copied to every non-banner row with the same Id, since the same advert can appear more
        /// than once. IsLoadingFinished is set whenever a row matches.
        /// </summary>
        public void SaveAdvert(AdvertObjectView advertToSave)
        {
            if (advertToSave.IsFavourite)
            {
                Mvx.Resolve<IFavouriteService>().SaveAdvert(Settings.CurrentCountry, advertToSave);
                if (ViewModel != null)
                {
                    // The event name is PageViewName without "View" followed by the enum name.
                    // Example: "AdvertListView" gives "AdvertListAdvertSaveBtnClick".
                    ViewModel.LocalyticsLogWithObjectParameter(string.Concat(ViewModel.PageViewName.Replace("View", ""), LocalyticsEnum.AdvertSaveBtnClick).ToString(), advertToSave);
                    foreach (var item in ViewModel.AdvertMultiTemplateList)
                    {
                        if (item != null && item.Type != MultiItemTemplateModel.MultiItemTemplate.BannerViewDisplay && item.Type != MultiItemTemplateModel.MultiItemTemplate.BannerViewNative && item.Item != null && item.Item.Id == advertToSave.Id)
                        {
                            item.Item.IsFavourite = true;
                            ViewModel.IsLoadingFinished = true;
                        }
                    }
                }
            }
            else
            {
                // The removal is started without await, and the row flags are cleared straight
                // away.
                Mvx.Resolve<IFavouriteService>().RemoveAdvert(Settings.CurrentCountry, advertToSave).ConfigureAwait(false);
                if (ViewModel != null)
                {
                    ViewModel.LocalyticsLogWithObjectParameter(string.Concat(ViewModel.PageViewName.Replace("View", ""), LocalyticsEnum.AdvertDeleteBtnClick).ToString(), advertToSave);
                    foreach (var item in ViewModel.AdvertMultiTemplateList)
                    {
                        if (item != null && item.Type != MultiItemTemplateModel.MultiItemTemplate.BannerViewDisplay && item.Type != MultiItemTemplateModel.MultiItemTemplate.BannerViewNative && item.Item != null && item.Item.Id == advertToSave.Id)
                        {
                            item.Item.IsFavourite = false;
                            ViewModel.IsLoadingFinished = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the email sign-up banner. A valid email with no existing account, or one without
        /// a PostgresId, is merged in as a new job seeker with an empty password, then tracked and
        /// announced by a SignSerpMessage. An existing account swaps the banner for an
        /// already-registered notice. An invalid email logs an event and publishes a warning.
        /// </summary>
        public async Task SignUpWithEmail(string email)
        {
            var localyticsParameters = new Dictionary<string, string>();
            localyticsParameters.Add("Email", email);

            if (ViewModel.AdvertMultiTemplateList.FirstOrDefault(x => x.Type.Equals(MultiItemTemplateModel.MultiItemTemplate.EmailAndSocialViewAlert)) != null)
            {
                // The parameters are sent only with the invalid-email event; the click event
                // carries none.
                localyticsParameters.Add("SaveJob", "true");
            }

            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpBtnEmailSerpClick.ToString());
            if (Validator.IsEmail(email))
            {
                var result = await Utils.JobseekerService.GetJobSeekerByEmail(Settings.CurrentCountry, email);

                if (result == null || string.IsNullOrEmpty(result.PostgresId))
                {
                    Utils.JobseekerService.MergeJobSeekerUserByEmail(Settings.CurrentCountry, new JobSeeker { Email = email, Password = "" }, "", "", true);
                    Mvx.GetSingleton<IAppsFlyerService>().TrackEvent(AppsFlyerEnum.SignUpEmail.ToString());
                    Utils.Messenger.Publish(new SignSerpMessage(this, false));
                }
                else
                {
                    MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                    {
                        var item = ViewModel.AdvertMultiTemplateList.FirstOrDefault(arg => (arg.Type == MultiItemTemplateModel.MultiItemTemplate.EmailViewAlert || arg.Type == MultiItemTemplateModel.MultiItemTemplate.EmailAndSocialViewAlert));
                        if (item != null)
                        {
                            // Removing and inserting at the same index keeps the replacement
                            // notice where the email banner was.
                            int index = ViewModel.AdvertMultiTemplateList.IndexOf(item);
                            ViewModel.AdvertMultiTemplateList.Remove(item);
                            ViewModel.AdvertMultiTemplateList.Insert(index, new MultiItemTemplateModel { Item = new AdvertObjectView { Title = ViewModel.TextSource.GetText("AccountExistTitle"), ViewDetails = ViewModel.TextSource.GetText("AccountExistText") }, Type = MultiItemTemplateModel.MultiItemTemplate.AlreadyRegisteredAlert });
                            ViewModel.IsLoadingFinished = true;
                        }
                    });
                }
            }
            else
            {
                Utils.LocalyticsApi.LogEvent(ViewModel.PageViewName + LocalyticsEnum.InvalidEmail.ToString(), localyticsParameters);
                Utils.Messenger.Publish(new ErrorMessage(this, "InvalidEmailOL", "IncorrectPasswordOLText", ErrorMessage.AlertType.Warning));
            }
        }
    }
}
