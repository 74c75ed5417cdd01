/*
 * Base for the sign-in and sign-up fragments. The non-generic class inflates the layout chosen by
 * each subclass's FragmentId through MvvmCross binding. It also exposes public input and button
 * fields that subclasses fill after inflation. The generic class narrows ViewModel to a typed view
 * model.
 */
using Android.Views;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Support.V7.AppCompat;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Widget;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    public abstract class BaseSignFragment : MvxFragment
    {
        /// <summary>
        /// Casts the hosting Activity, so this is null while the fragment is detached.
        /// </summary>
        public MvxCachingFragmentCompatActivity ParentActivity => (MvxCachingFragmentCompatActivity)Activity;
        public CustomButtonView Button;
        public TextInputLayout InputEmail;
        public TextInputLayout InputPassword;
        protected abstract int FragmentId { get; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflates with a null root, so the view is not attached to container here.
            return this.BindingInflate(FragmentId, null);
        }
    }

    public abstract class BaseSignFragment<TViewModel> : BaseSignFragment
    where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}
