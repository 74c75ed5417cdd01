/*
 * Shows the privacy text and build version on the terms and conditions page; Initialize runs the
 * base assembler's Assembly step, and the two text properties are computed on each read.
 */
using VALLAREN.BL.Core;
using MvvmCross.Core.ViewModels;
using Plugin.Settings;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
    public class TermsAndConditionViewModel : BaseViewModel
    {
        private IBaseViewModelAssembler _assemblerBase;

        public TermsAndConditionViewModel(IBaseViewModelAssembler assemblerBase) : base(assemblerBase)
        {
            _assemblerBase = assemblerBase;
        }

        public override async Task Initialize()
        {
            
            _assemblerBase.Assembly();
        }

        public override string PageViewName
        {  
            get {
                return "TermsAndConditionPageView";
            }
        }

        public virtual string TermsAndConditionText
        {
            get
            {
                // Text comes from the localized text source under the "PrivacyText" key.
                return TextSource.GetText("PrivacyText");
            }
        }

        public virtual string BuidVersionText
        {
            get
            {
                return "Build v. "+ VALLAREN.BL.Core.DeviceInfo.AppVersion;
            }
        }
    }
}
