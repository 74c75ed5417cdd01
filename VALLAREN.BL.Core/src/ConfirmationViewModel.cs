/*
 * Backs the confirmation screen. Initialize awaits the assembler's Assembly step. Closing
 * publishes a SignSerpMessage carrying the advert list assembler and then closes the page, and
 * ChoosePasswordCommand hands the entered password to the assembler.
 */
using VALLAREN.BL.Core;
using MvvmCross.Core.ViewModels;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
    public class ConfirmationViewModel : BaseViewModel
    {
        private IConfirmationViewModelAssembler _assembler;
        private MvxAsyncCommand _closeCommand;
        private MvxAsyncCommand<string> _choosePasswordCommand;
        private IAdvertListViewModelAssembler _advertAssembler;

        public ConfirmationViewModel(IBaseViewModelAssembler assemblerBase, IConfirmationViewModelAssembler assembler, IAdvertListViewModelAssembler advertAssembler) : base(assemblerBase)
        {

            _assembler = assembler;
            // Gives the assembler this instance before Initialize runs its Assembly step.
            _assembler.ViewModel = this;
            _advertAssembler = advertAssembler;
        }

        public override async Task Initialize()
        {
            await _assembler.Assembly();
        }

        public override string PageViewName
        {
            get
            {
                return "ConfirmationPageView";
            }
        }

        public override MvxAsyncCommand CloseCommand
        {
            get
            {
                // The skip-password event is logged each time this getter is read, not when the
                // command executes.
                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.ConfirmationPageSkipPwdBtnClick.ToString());

                return _closeCommand ??
                    (_closeCommand = new MvxAsyncCommand(async () =>
                    {
                        Utils.Messenger.Publish(new SignSerpMessage(_advertAssembler, true));
                        DoClose();
                    }));
            }
        }

        /// <summary>
        /// Shares the _closeCommand field with CloseCommand, so whichever property is read first
        /// creates the one instance both return; reading this property logs no event.
        /// </summary>
        public MvxAsyncCommand CloseNoTraceCommand
        {
            get
            {
                return _closeCommand ??
                    (_closeCommand = new MvxAsyncCommand(async () =>
                    {
                        Utils.Messenger.Publish(new SignSerpMessage(_advertAssembler, true));
                        DoClose();
                    }));
            }
        }

        public MvxAsyncCommand<string> ChoosePasswordCommand
        {
            get
            {
                // Built once and cached; the password string goes straight to the assembler's
                // ChoosePassword.
                return _choosePasswordCommand ??
                        (_choosePasswordCommand = new MvxAsyncCommand<string>(_assembler.ChoosePassword));
            }
        }
    }
}
