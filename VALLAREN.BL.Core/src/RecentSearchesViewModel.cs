/*
 * Backs the recent-searches list, which the assembler loads for the current country after
 * receiving this instance. Selecting an entry opens its advert list, with traffic fields chosen by
 * whether it carries new jobs, and then clears that marker. Removal logs the entry, then delegates
 * by index. GetBadge counts the entries that have new jobs into BadgeValue.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Localization;
using System.Linq;
using VALLAREN.BL.Core.Helpers.Interfaces;
using MvvmCross.Platform;

namespace VALLAREN.BL.Core
{
    public class RecentSearchesViewModel : BaseViewModel
    {
        private IRecentSearchesViewModelAssembler _assembler;
        private bool _isRecentSearchesExist;
        private int _badgeValue;
        private ObservableCollectionFast<JobSeekerSearchesObjectView> _listSearches;
        private MvxAsyncCommand<JobSeekerSearchesObjectView> _ShowAdvertListViewCommand;
        private MvxAsyncCommand<int> _Remove;
        public RecentSearchesViewModel(IRecentSearchesViewModelAssembler assembler, IBaseViewModelAssembler assemblerBase)
            : base(assemblerBase)
        {
            _assembler = assembler;
            // This back-reference lets the assembler fill ListSearches and the flags on this
            // instance.
            _assembler.ViewModel = this;
			_listSearches = new ObservableCollectionFast<JobSeekerSearchesObjectView>();
        }

        #region Life Cycle
		/// <summary>
		/// Initialize this instance.
		/// </summary>
        public override async Task Initialize()
        {
            _assembler.Assembly(Settings.CurrentCountry);
        }

        /// <summary>
        /// Init this instance.
        /// </summary>
        public void Init(){
            // Same country-scoped assembly as Initialize, exposed as a plain synchronous method.
            _assembler.Assembly(Settings.CurrentCountry);
        }

		/// <summary>
		/// Appeared this instance.
		/// </summary>
        public override void Appeared()
        {
            base.Appeared();

            if (Settings.IsIOS)
            {
                // On iOS only, the reload is queued on the thread pool and not awaited, so
                // Appeared returns before it completes.
                Task.Run(async () =>
				{
					return _assembler.Assembly(Settings.CurrentCountry);
				});
            }
        }
       #endregion

		#region Properties
        public virtual bool IsRecentSearchesExist
		{
			get { return _isRecentSearchesExist; }
			set
			{
				_isRecentSearchesExist = value;
				RaisePropertyChanged(() => IsRecentSearchesExist);
			}
		}

        public virtual int BadgeValue
        {
            get { return _badgeValue; }
            set
            {
                _badgeValue = value;
                RaisePropertyChanged(() => BadgeValue);
            }
        }

        public virtual ObservableCollectionFast<JobSeekerSearchesObjectView> ListSearches
		{
			get { return _listSearches; }
			// Unlike the other properties, this setter raises no change notification, so replacing
			// the collection does not by itself refresh bindings.
			set { _listSearches = value; }
		}

        public override string PageViewName => "RecentPageView";
		#endregion

		#region Commands

        /// <summary>
        /// Gets the show advert list view command.
        /// </summary>
        /// <value>The show advert list view command.</value>
        public IMvxAsyncCommand<JobSeekerSearchesObjectView> ShowAdvertListViewCommand
        {
            get { return _ShowAdvertListViewCommand ?? (_ShowAdvertListViewCommand = new MvxAsyncCommand<JobSeekerSearchesObjectView>(DoSelectItem)); }
        }

        /// <summary>
        /// Dos the select item.
        /// </summary>
        /// <returns>The select item.</returns>
        /// <param name="item">Item.</param>
        private async Task DoSelectItem(JobSeekerSearchesObjectView item)
        {
            // Shows the progress loader and freezes the UI before navigation starts.
            Mvx.Resolve<IProgressLoader>().Show();

            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.MySearchSingleSearchClick.ToString());
            FreezeUI();

            // A non-empty NewJob marks the entry as carrying new jobs. For example, NewJob "2"
            // sends "jobalert", "community" and "notification", while null or "" sends "", "brand"
            // and "none". Distance is left empty and results are sorted by relevance.
            BaseGoToAdvertListCommand.ExecuteAsync(new AdvertListParameters
			{
				What = item.SearchWhat,
				Where = item.SearchWhere,
				Distance = String.Empty,
				SortBy = Filters.RELEVANCE.ToString(),
                TrafficSource = item.NewJob != null && item.NewJob != "" ? "jobalert" : "",
                SourceType = item.NewJob != null && item.NewJob != "" ? "community" : "brand",
                SourceMedium = item.NewJob != null && item.NewJob != "" ? "notification" : "none",
                From = FromNavigationView.RecentSearchView
			});

            // Clears the marker on the first entry with the same what and where, so the next
            // GetBadge no longer counts it.
            ListSearches.FirstOrDefault(x => x.SearchWhat == item.SearchWhat && x.SearchWhere == item.SearchWhere).NewJob = "";
        }

        /// <summary>
        /// Deletes the recent search.
        /// </summary>
        /// <returns>The recent search.</returns>
        /// <param name="index">Index.</param>
        private async Task DeleteRecentSearch(int index)
        {
            Dictionary<string, string> dimensions = new Dictionary<string, string>();
            // The count is taken before the assembler removes the entry; index must lie within
            // ListSearches or the indexer throws.
            dimensions.Add("Count", ListSearches.Count.ToString());
            // What and Where are added only when they are non-null.
            if (ListSearches [index].SearchWhat != null)
                dimensions.Add("What", ListSearches [index].SearchWhat);
            if (ListSearches [index].SearchWhere != null)
                dimensions.Add("Where", ListSearches [index].SearchWhere);
			
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.MySearchSingleSearchDeleteClick.ToString(), dimensions);
            _assembler.DeleteRecentSearch(index);
        }

        public IMvxAsyncCommand<int> RemoveCommand
        {
            // Cached; the int argument is the list index passed to DeleteRecentSearch.
            get { return _Remove ?? (_Remove = new MvxAsyncCommand<int>(DeleteRecentSearch)); }
        }
        #endregion

        /// <summary>
        /// Counts the entries whose NewJob is non-empty; for example, NewJob values "x", "" and
        /// null give 1, and a null or empty list gives 0. The result is stored in BadgeValue, which
        /// raises its notification, and is also returned.
        /// </summary>
        public int GetBadge()
        {
            int badge = 0; 
            if (ListSearches != null && ListSearches.Count > 0)
            {
              foreach (var item in ListSearches)
                {
                    badge += string.IsNullOrEmpty(item.NewJob) ? 0 : 1;
                }
            }

           BadgeValue = badge;
          
          return badge;
        }
    }
}
