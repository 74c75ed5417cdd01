/*
 * Hosts the tabbed home screen. It stores which tab to open from a navigation string and can
 * navigate to the four tab view models. It passes notification text, recent-search clicks and
 * referrer updates on to the search and recent-search assemblers, using the current country.
 */
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using VALLAREN.BL.Core;

namespace VALLAREN.BL.Core
{
    public class HomeViewModel : BaseViewModel<string>
    {
        private IRecentSearchesViewModelAssembler _recentSearchesAssembler;
        private readonly ISearchViewModelAssembler _searchAssembler;
        private IBaseViewModelAssembler _assemblerBase;
        private MvxAsyncCommand _showInitialViewModelsCommand;
        private int _numberPage;
        private MvxAsyncCommand<string> _JobOpportunityCommand;

        public SearchViewModel Search { get; set; }

        public RecentSearchesViewModel RecentSearches { get; set; }

        public PrivacyPolicyViewModel Profile { get; set; }

        public FavouriteAdvertViewModel FavouriteAdvert { get; set; }

        #region Constructor
        public HomeViewModel(ISearchViewModelAssembler searchAssembler, IRecentSearchesViewModelAssembler recentSearchesAssembler, IBaseViewModelAssembler assemblerBase)
            : base(assemblerBase)
        {
            _assemblerBase = assemblerBase;
            _recentSearchesAssembler = recentSearchesAssembler;
            _searchAssembler = searchAssembler;

            // Only iOS gets a recent-searches child here, so on other platforms RecentSearches
            // stays null; Search, Profile and FavouriteAdvert are never assigned by this
            // constructor.
            if (Settings.IsIOS)
                RecentSearches = new RecentSearchesViewModel(recentSearchesAssembler, assemblerBase);
        }
        #endregion

		#region Life Cycle
        /// <summary>
        /// Maps substrings to tab indexes: "home" 0, "mysearches" 1, "favouritejob" 2, "profile" 3.
        /// The "home" test sits outside the else-if chain, so "home/profile" ends at 3 while
        /// "mysearches/profile" stops at 1. A null or unmatched parameter leaves NumberPage
        /// unchanged.
        /// </summary>
        public override async Task Initialize(string parameter)
        {
            if (parameter != null)
            {
                if (parameter.Contains("home"))
                {
                    NumberPage = 0;
                }
                if (parameter.Contains("mysearches"))
                {
                    NumberPage = 1;
                }
                else if (parameter.Contains("favouritejob"))
                {
                    NumberPage = 2;
                }
                else if (parameter.Contains("profile"))
                {
                    NumberPage = 3;
                }
            }
        }
		#endregion

		#region Commands
        /// <summary>
        /// Show the initial view models.
        /// </summary>
        /// <value>The show initial view models command.</value>
        public IMvxAsyncCommand ShowInitialViewModelsCommand
        {
            get { return _showInitialViewModelsCommand ?? (_showInitialViewModelsCommand = new MvxAsyncCommand(ShowInitialViewModels)); }
        }

        private async Task ShowInitialViewModels()
        {
            // Navigation is requested in this fixed order: search, recent searches, favourites,
            // privacy policy.
            Utils.NavigationService.Navigate<SearchViewModel>();
            Utils.NavigationService.Navigate<RecentSearchesViewModel>();
            Utils.NavigationService.Navigate<FavouriteAdvertViewModel>();
            Utils.NavigationService.Navigate<PrivacyPolicyViewModel>();
        }
		#endregion

		#region Properties
        /// <summary>
        /// Tab index set by Initialize; the setter raises a change notification even when the value
        /// is the same.
        /// </summary>
        public virtual int NumberPage
        {
            get { return _numberPage; }
			set {
                _numberPage = value;
                RaisePropertyChanged(() => NumberPage);
            }
        }

        public override string PageViewName => "HomePageView";
        #endregion

        #region JobOpportunityCommand

        public IMvxAsyncCommand<string> JobOpportunityCommand
        {
            // Built once and cached; each execution hands its string argument to
            // DoLoadJobOpportunity.
            get { return _JobOpportunityCommand ?? (_JobOpportunityCommand = new MvxAsyncCommand<string>(async(statementRow) => await DoLoadJobOpportunity(statementRow))); }
        }

        private async Task DoLoadJobOpportunity(string statements)
        {
            // The assembler parses the notification statements for the current country; this
            // method does not await that call.
            _recentSearchesAssembler.ParseAndLoadFromNotifcation(Settings.CurrentCountry, statements);
        }
        #endregion

		public void GoToRecentSearchViewModel()
		{
            // The analytics event is logged first, so the click is recorded before navigation
            // starts.
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SearchPageRecentSearchClick.ToString());
            BaseGoToRecentSearchesCommand.Execute(null);
		}

        public async Task<bool> UpdateAcquisitionInfo(string referrer)
        {
            // Returns whatever the search assembler reports for this referrer in the current
            // country.
            return await _searchAssembler.UpdateAcquisitionInfo(Settings.CurrentCountry, referrer);
        }
    }
}
