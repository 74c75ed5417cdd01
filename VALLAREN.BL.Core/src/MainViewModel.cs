/*
 * Backs the main page and handles entry points that arrive from outside it. Initialize hands a
 * non-null statement to the external-call routing command. OpenPushCommand navigates to a
 * statement through the navigation service, and JobOpportunityCommand passes a notification
 * statement with the current country to the recent-searches assembler for parsing.
 * ReloadRecentSearchesCommand rebuilds the search and recent-searches data for the current
 * country.
 */
using VALLAREN.BL.Core;
using MvvmCross.Core.ViewModels;
using System.Linq.Expressions;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Plugins.Json;

namespace VALLAREN.BL.Core
{
    public class MainViewModel : BaseViewModel<string>
    {

        #region commands

        private IMvxAsyncCommand<string> _openPushCommand;
        public IRecentSearchesViewModelAssembler _recentSearchesAssembler { get; set; }
        #endregion


        private IMvxAsyncCommand<string> _jobOpportunityCommand;
        public MainViewModel(IBaseViewModelAssembler assemblerBase, IRecentSearchesViewModelAssembler recentSearchesAssembler ) : base(assemblerBase)
        {
            _recentSearchesAssembler = recentSearchesAssembler;


        }

        public override async Task Initialize(string statement)
        {
            // A null statement means there is nothing to route, so Initialize then does nothing.
            if (statement != null)
            {
                await ExternalCallRoutingCommand.ExecuteAsync(statement);
                   
            }

        }


        public IMvxAsyncCommand<string> OpenPushCommand
        {
            get
            {
                // Built once on first read and cached, like the other commands here.
                _openPushCommand = _openPushCommand ?? new MvxAsyncCommand<string>(OpenPush);

                return _openPushCommand;
            }
        }
        public IMvxAsyncCommand<string> JobOpportunityCommand
        {
            get
            {
                _jobOpportunityCommand = _jobOpportunityCommand ?? new MvxAsyncCommand<string>(async (statementRow) =>
                {
                    await DoLoadJobOpportunity(statementRow);
                });
                return _jobOpportunityCommand;
            }
        }
        #region commands
        private IMvxAsyncCommand _reloadRecentSearchesCommand;
        public IMvxAsyncCommand ReloadRecentSearchesCommand
        {
            get
            {
                _reloadRecentSearchesCommand = _reloadRecentSearchesCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ReloadRecentSearches();
                });
                return _reloadRecentSearchesCommand;
            }
        }
        #endregion
        private async Task DoLoadJobOpportunity(string statements)
        {
            _recentSearchesAssembler.ParseAndLoadFromNotifcation(Settings.CurrentCountry, statements);
        }
        private async Task OpenPush(string _statement)
        {
            // The statement is passed as-is as the navigation path.
            await Utils.NavigationService.Navigate(_statement);
        }

        private async Task ReloadRecentSearches()
        {
            // Both assemblers are resolved from the container on each reload instead of using the
            // injected one; the search assembly is awaited first, then the recent-searches
            // assembly, both for the same current country.
            await Mvx.Resolve<ISearchViewModelAssembler>().Assembly(Settings.CurrentCountry);
            await Mvx.Resolve<IRecentSearchesViewModelAssembler>().Assembly(Settings.CurrentCountry);
        }

        public override string PageViewName
        {
            get
            {
                return "MainPageView";
            }
        }
    }
}
