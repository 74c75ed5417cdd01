/*
 * Routes an incoming short URL through the shared external-call routing command as soon as the
 * view model is initialized, and reports a fixed page name to the base class.
 */
using VALLAREN.BL.Core;
using MvvmCross.Core.ViewModels;
using System.Threading.Tasks;


namespace VALLAREN.BL.Core
{
    public class AdvertListActivityViewModel : BaseViewModel<string>
    {
        public AdvertListActivityViewModel(IBaseViewModelAssembler assemblerBase ) : base(assemblerBase)
        {
        }

        public override string PageViewName
        {  
            get {
                return "AdvertListActivityPageView";
            }
        }

    
        public override async Task Initialize(string shortUrl)
        {
            await ExternalCallRoutingCommand.ExecuteAsync(shortUrl);
        }
    }
}
