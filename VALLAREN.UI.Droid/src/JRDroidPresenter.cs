/*
 * Fragment-aware MvvmCross view presenter. Its overrides for presentation hints, intents, activity
 * requests and fragment requests all pass their arguments straight to MvxFragmentsPresenter, so
 * navigation behaves as in the base class. The file also declares a PreserveAttribute with
 * AllMembers and Conditional fields. The Xamarin linker recognises an attribute by that name, so
 * it can be used to mark code that must be kept.
 */
using Android.Content;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Presenter;
using Android.OS;
using Java.Lang;
using System.Reflection;
using System.Collections.Generic;

namespace VALLAREN.UI.Droid
{
    public class JRDroidPresenter : MvxFragmentsPresenter
    {
        /// <summary>
        /// The assemblies are handed to the base presenter, which looks in them for the view types
        /// it presents.
        /// </summary>
        public JRDroidPresenter(IEnumerable<Assembly> AndroidViewAssemblies)
            : base(AndroidViewAssemblies)
        {
        }

        public override void ChangePresentation(MvxPresentationHint hint)
        {
            base.ChangePresentation(hint);
        }

        protected override void Show(Intent intent)
        {
            base.Show(intent);
        }

        protected override void ShowActivity(MvxViewModelRequest request, MvxViewModelRequest fragmentRequest = null)
        {
            base.ShowActivity(request, fragmentRequest);
        }

        protected override Intent CreateIntentForRequest(MvxViewModelRequest request)
        {
            return base.CreateIntentForRequest(request);
        }

        protected override void ShowFragment(MvxViewModelRequest request)
        {
            if (request.PresentationValues != null)
            {
                var setMode = request.PresentationValues.ContainsKey("NavigationMode");
            }
            base.ShowFragment(request);
        }
    }
    /// <summary>
    /// Only the class name and these field names matter to the linker; the attribute itself carries
    /// no logic.
    /// </summary>
    public sealed class PreserveAttribute : System.Attribute {
        public bool AllMembers;
        public bool Conditional;
    }
}
