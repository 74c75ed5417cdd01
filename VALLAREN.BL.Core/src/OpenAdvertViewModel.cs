/*
 * View model for the advert detail screen. Initialize unpacks the tuple passed on navigation into
 * _advert, IsNextJobEnabled and _listAdvertNext. It awaits nothing, so it completes synchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using VALLAREN.BL.Core.Helpers.Interfaces;

namespace VALLAREN.BL.Core {
    public class OpenAdvertViewModel: BaseViewModel<Tuple<AdvertObjectView, bool, List<AdvertObjectView>>> {


        #region Properties and Attributes

        readonly IBaseViewModelAssembler _assemblerBase;


        #endregion

        #region Overrides
        public override string PageViewName => "AdvertDetailPageView";
        #endregion

        #region Constructors 

        public OpenAdvertViewModel(IBaseViewModelAssembler assemblerBase) : base(assemblerBase)
        {
           _assemblerBase = assemblerBase;
        }

        /// <summary>
        /// The tuple must be non-null; its items are copied in order without checks.
        /// </summary>
        public override async Task Initialize(Tuple<AdvertObjectView, bool, List<AdvertObjectView>> item)
        {
            _advert = item.Item1;
            IsNextJobEnabled = item.Item2;
            _listAdvertNext = item.Item3;
        }
        #endregion

    }
}
