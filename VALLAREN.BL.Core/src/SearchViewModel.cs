/*
 * Backs the home search page: it holds the what and where search terms, recent searches and a list
 * of courses, and turns a search into navigation to the advert list. Initialize may ask the base
 * assembler to look up a location from the IP address and then assembles the page for the current
 * country; Appeared repeats that assembly in the background. Typed searches and taps on a recent
 * search both freeze the UI and end in BaseGoToAdvertListCommand with an empty distance and
 * relevance sorting.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using VALLAREN.BL.Core.Helpers.Interfaces;
using Task = System.Threading.Tasks.Task;


namespace VALLAREN.BL.Core
{
    public class SearchViewModel : BaseViewModel
    {
        private ISearchViewModelAssembler _assembler;
        private IBaseViewModelAssembler _assemblerBase;
        private IMvxAsyncCommand _goToAdvertListCommand;
        private IMvxAsyncCommand<JobSeekerSearchesObjectView> _showAdvertListViewCommand;
        private bool _isBannerShowable;

        public SearchViewModel(ISearchViewModelAssembler assembler, IBaseViewModelAssembler assemblerBase) : base(assemblerBase)
        {
            _assembler = assembler;
            _assemblerBase = assemblerBase;

            _assembler.ViewModel = this;

            _listCourses = new ObservableCollectionFast<Courses.Cours>();

            // Marks the search view as showable in the shared settings whenever this view model is
            // constructed.
            Settings.IsSearchViewShowable = true;
        }

        public override async Task Initialize()
        {
            // The IP lookup runs only when no where-term from the IP is known yet and WiFi is
            // among the current connection types.
            if (string.IsNullOrEmpty(WhereStatementFromIp) && CrossConnectivity.Current.ConnectionTypes.Contains(Plugin.Connectivity.Abstractions.ConnectionType.WiFi))
            {
                _assemblerBase.GetWhereFromIp();
            }
            _assembler.Assembly(Settings.CurrentCountry);
        }

        public override void Appeared()
        {
            base.Appeared();
            // Assembly is started on the thread pool and not awaited, so Appeared returns before
            // the page data is refreshed.
            Task.Run(async () => _assembler.Assembly(Settings.CurrentCountry));
        }

        public override string PageViewName
        {  
            get {
                return "HomePageView";
            }
        }
    
        private async Task DoGoToAdvertListCommand()
        {
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SearchPageSearchBtnClick.ToString());
            
            // Invalid terms report the "NoWhatNoWhere" error and skip both navigation and the
            // recent-search update.
            if (Validator.AreStatementsOk(SearchWhatTerm, SearchWhereTerm))
            {
                FreezeUI();
                
                // Null terms become empty strings; for example " Java Developer " becomes "java
                // developer", which a new recent entry stores as "Java Developer".
                var sWhat = (SearchWhatTerm ?? "").Trim().ToLower();
                var sWhere = (SearchWhereTerm ?? "").Trim().ToLower();
                
                // Compares against stored entries ignoring case, since new entries are stored
                // title-cased.
                var bAlreadyContains = ListRecentSearches.Any(jo => string.Equals(jo.SearchWhat, sWhat, StringComparison.OrdinalIgnoreCase) && string.Equals(jo.SearchWhere, sWhere, StringComparison.OrdinalIgnoreCase));
                
                if(!bAlreadyContains)
                {
                    // New entries go to the top of the list with id 0 and an empty last field.
                    ListRecentSearches.Insert(0, new JobSeekerSearchesObjectView(0, Utils.ToTitleCase(sWhat), Utils.ToTitleCase(sWhere), ""));
                }

                BaseGoToAdvertListCommand.ExecuteAsync(new AdvertListParameters { What = sWhat, Where = sWhere, Distance = "", SortBy = Filters.RELEVANCE.ToString() });
            }
            else
            {
                ReportError("NoWhatNoWhere");
            }
        }
        private async Task DoSelectItem(JobSeekerSearchesObjectView item)
        {
            // Shows the progress loader before logging and navigating; the tapped entry is not
            // moved within the recent list.
            Mvx.Resolve<IProgressLoader>().Show();
            var dictionary = new Dictionary<string, string>{
                {"What", item.SearchWhat},
                {"Where", item.SearchWhere},
            };
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SearchPageRecentSearchClick.ToString(), dictionary);
            FreezeUI();
            BaseGoToAdvertListCommand.ExecuteAsync(new AdvertListParameters { What = item.SearchWhat, Where = item.SearchWhere, Distance = "", SortBy = Filters.RELEVANCE.ToString() });
        }
        public IMvxAsyncCommand GoToAdvertListCommand
        {
            get
            {
                // Built once and cached so bindings keep one instance.
                return _goToAdvertListCommand ?? (_goToAdvertListCommand =
                    new MvxAsyncCommand(DoGoToAdvertListCommand));
            }
        }

       public IMvxAsyncCommand<JobSeekerSearchesObjectView> ShowAdvertListViewCommand
        {
            get
            {
                return _showAdvertListViewCommand ?? (_showAdvertListViewCommand =
                    new MvxAsyncCommand<JobSeekerSearchesObjectView>(DoSelectItem));
            }
        }

        public bool IsBannerShowable
        {
            get { return _isBannerShowable; }
            set
            {
                _isBannerShowable = value;
                RaisePropertyChanged(nameof(IsBannerShowable));
            }
        }

        private ObservableCollectionFast<Courses.Cours> _listCourses;
        public virtual ObservableCollectionFast<Courses.Cours> ListCourses
        {
            get { return _listCourses; }
            set
            {
                _listCourses = value;
                RaisePropertyChanged(() => ListCourses);
            }
        }
    }
}
