/*
 * Backs the choose-password screen: Initialize keeps the incoming string as Token and then runs
 * the assembler's Assembly step, and ChoosePasswordCommand forwards the entered password string to
 * the assembler, which receives this view model as its ViewModel in the constructor.
 */
using VALLAREN.BL.Core;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
    public class ChoosePasswordViewModel : BaseViewModel<string>
    {
        private IChoosePasswordViewModelAssembler _assembler;
        private IMvxAsyncCommand<string> _choosePasswordCommand;
        private readonly IAdvertListViewModelAssembler _advertAssembler;

        public ChoosePasswordViewModel(IMvxNavigationService navigationService, IMvxMessenger messenger, IChoosePasswordViewModelAssembler assembler,
            IBaseViewModelAssembler assemblerBase, IAdvertListViewModelAssembler advertAssembler) : base(assemblerBase)
        {

            _assembler = assembler;
            _assembler.ViewModel = this;
            _advertAssembler = advertAssembler;
        }

        public override async Task Initialize(string parameter)
        {
            // Token is stored before Assembly so the assembler can already read it while
            // assembling.
            Token = parameter;
            _assembler.Assembly();
        }
        public string Token { get; set; }

        public override string PageViewName
        {
            get
            {
                return "ChoosePasswordPageView";
            }
        }

        public IMvxAsyncCommand<string> ChoosePasswordCommand
        {
            get
            {
                // Built once and cached; the method group is bound to whichever assembler the
                // constructor received.
                return _choosePasswordCommand ??
                         (_choosePasswordCommand = new MvxAsyncCommand<string>(_assembler.ChoosePassword));
            }
        }
    }
}
