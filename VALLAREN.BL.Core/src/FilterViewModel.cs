/*
 * Edits the sort order and search radius of the advert list reached through the shared advert list
 * assembler. The constructor copies the current SortBy and Distance from the assembler's view
 * model into FilterSelected and RadiusSize, and the view edits them. ApplyFilterCommand then
 * writes them back, empties the result list and starts a new load.
 */
using VALLAREN.BL.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
    public class FilterViewModel : BaseViewModel
    {
        ICountryService _countryService;
        IAdvertListViewModelAssembler _assembler;
        IMvxAsyncCommand _applyFilterCommand;

        private string _filterSelected = Filters.RELEVANCE.ToString();
        private string _radiusSize = "";

        public FilterViewModel(IAdvertListViewModelAssembler assembler, ICountryService countryService, IBaseViewModelAssembler assemblerBase) : base(assemblerBase) {

            _assembler = assembler;
            _countryService = countryService;
            // Requires the assembler's ViewModel to be set already; these values replace the
            // RELEVANCE and empty defaults from the field initializers.
            FilterSelected = _assembler.ViewModel.Parameters.SortBy;
            RadiusSize = _assembler.ViewModel.Parameters.Distance;
        }


        public override string PageViewName { get { return "FilterPageView"; } }

        public string FilterSelected
        {
            get { return _filterSelected; }
            set
            {
                _filterSelected = value;
                RaisePropertyChanged(() => FilterSelected);
            }
        }
        public string RadiusSize
        {
            get { return _radiusSize; }
            set
            {
                // Raises no change notification, unlike FilterSelected.
                _radiusSize = value;
            }
        }

        public bool IsDistanceFilterEnabled { get { return _countryService.IsDistanceFilterEnabled(Settings.CurrentCountry); } }
        /// <summary>
        /// Unit label for the current country: "KM" when the country service reports kilometres,
        /// otherwise "MI".
        /// </summary>
        public string CountryRadius {  get { return _countryService.IsCountryRadiusKM(Settings.CurrentCountry) ? "KM" : "MI"; } }

        public IMvxAsyncCommand ApplyFilterCommand
        {
            get
            {
                _applyFilterCommand = _applyFilterCommand ?? new MvxAsyncCommand(ApplyCommand);

                return _applyFilterCommand;
            }
        }

        public async System.Threading.Tasks.Task ApplyCommand()
        {
            _assembler.ViewModel.Parameters.Distance = RadiusSize;
            _assembler.ViewModel.Parameters.SortBy = FilterSelected;
            
            // Replaced with a fresh empty collection before LoadAdvert, so no results from the
            // previous filter remain in the list.
            _assembler.ViewModel.AdvertMultiTemplateList = new ObservableCollectionFast<MultiItemTemplateModel>();

            _assembler.ViewModel.LoadAdvert();
        
        }
    }

  }
