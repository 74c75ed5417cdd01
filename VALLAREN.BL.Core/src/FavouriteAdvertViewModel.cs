/*
 * Holds the favourites screen state. The assembler it receives gets this instance and fills the
 * grouped list, the flat template list and the existence flag. Every appearance reruns that
 * assembly, so the screen rebuilds each time it is shown.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using MvvmCross.Platform;
using System.Linq;
using MvvmCross.Localization;
using MvvmCross.Core.ViewModels;
using System;

namespace VALLAREN.BL.Core
{
	public class FavouriteAdvertViewModel : BaseViewModel
	{
		#region Assemblers.

		private IFavouriteAdvertViewModelAssembler _assembler;

		#endregion

		#region Attribute Data
        private List<IGrouping<string, AdvertObjectView>> _favouriteAdvertListGrouped;
		private ObservableCollectionFast<MultiItemTemplateFavouriteModel> _favouriteAdvertList;
        private bool _isFavouritesExist;

		#endregion

        public FavouriteAdvertViewModel(IBaseViewModelAssembler assemblerBase, IFavouriteAdvertViewModelAssembler assemblerFavouriteAdvert)
            : base(assemblerBase)
		{
            _assembler = assemblerFavouriteAdvert;
            // This back-reference lets the assembler write into this view model's properties;
            // without it Assembly has no target.
            _assembler.ViewModel = this;
            // Starts with an empty collection so bindings see a list, not null, before the first
            // assembly.
            _favouriteAdvertList = new ObservableCollectionFast<MultiItemTemplateFavouriteModel>();
		}

        #region Life Cycle
        /// <summary>
        /// Initialize instance of Favourite Adverts
        /// </summary>
        /// <returns>The initialize.</returns>
        public override async Task Initialize()
        {
            _assembler.Assembly();
        }

        /// <summary>
        /// Appeared instance
        /// </summary>
        public override async void Appeared()
        {
            base.Appeared();
            // Appeared awaits Initialize, so assembly happens on each appearance, not only on
            // first creation.
            await Initialize();
        }

        public List<IGrouping<string, AdvertObjectView>> FavouriteAdvertListGrouped
        {
            get { return _favouriteAdvertListGrouped; }
            set
            {
                _favouriteAdvertListGrouped = value;
                // Only replacing the list object raises this notification; edits made inside the
                // old list do not pass through this setter.
                RaisePropertyChanged(() => FavouriteAdvertListGrouped);
            }
        }

        public ObservableCollectionFast<MultiItemTemplateFavouriteModel> FavouriteAdvertList
        {
            get { return _favouriteAdvertList; }
            set
            {
                _favouriteAdvertList = value;
                RaisePropertyChanged(() => FavouriteAdvertList);
            }
        }

        public override string PageViewName => "FavouriteAdvertView";
        #endregion

        public bool IsFavouritesExist
        {
            get { return _isFavouritesExist; }
            set
            {
                _isFavouritesExist = value;
                RaisePropertyChanged(() => IsFavouritesExist);
            }
        }
    }
}
