// Stand-in for MvvmCross 5 Android support packages (MvvmCross.Droid.Support.V4, .V7.AppCompat,
// .V7.RecyclerView): fragments and activities with their view model and binding context, the
// caching pager adapter, the recycler view with its adapter, holders and template selectors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Caching;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace MvvmCross.Droid.Support.V4
{
    using Fragment = Android.Support.V4.App.Fragment;
    using FragmentManager = Android.Support.V4.App.FragmentManager;

    // The view model is the data context of the fragment's binding context; it hears when the view appears.
    public class MvxFragment : Fragment, IMvxBindingContextOwner
    {
        public MvxFragment() { BindingContext = new MvxAndroidBindingContext(null); }
        protected MvxFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { BindingContext = new MvxAndroidBindingContext(null); }

        public IMvxAndroidBindingContext BindingContext { get; set; }
        IMvxBindingContext IMvxBindingContextOwner.BindingContext { get => BindingContext; set => BindingContext = (IMvxAndroidBindingContext)value; }
        public object DataContext { get => BindingContext.DataContext; set => BindingContext.DataContext = value; }
        public IMvxViewModel ViewModel { get => DataContext as IMvxViewModel; set => DataContext = value; }

        public View BindingInflate(int resourceId, ViewGroup viewGroup) => BindingContext.BindingInflate(resourceId, viewGroup);
        public override void OnResume() { base.OnResume(); ViewModel?.Appeared(); }
    }

    // Makes each page's fragment (with its view model) when the pager first asks for it, under the
    // page's tag in the given fragment manager.
    public class MvxCachingFragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager fragmentManager;

        public MvxCachingFragmentStatePagerAdapter(Context context, FragmentManager fragmentManager, IEnumerable<FragmentInfo> fragments)
        {
            this.fragmentManager = fragmentManager;
            Fragments = fragments;
        }

        public IEnumerable<FragmentInfo> Fragments { get; }
        public override int Count => Fragments.Count();
        public override string GetPageTitle(int position) => Fragments.ElementAt(position).Title;

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var info = Fragments.ElementAt(position);
            var tag = info.Tag ?? info.FragmentType.FullName;
            var fragment = fragmentManager.FindFragmentByTag(tag);
            if (fragment != null) return fragment;
            fragment = (Fragment)Activator.CreateInstance(info.FragmentType);
            if (fragment is MvxFragment mvxFragment)
                mvxFragment.ViewModel = (IMvxViewModel)Stubs.Android.DeviceHost.Presenting.Load(info.ViewModelType);
            fragmentManager.BeginTransaction().Add(container?.Id ?? 0, fragment, tag).Commit();
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue) =>
            fragmentManager.BeginTransaction().Remove((Fragment)objectValue).Commit();

        public class FragmentInfo
        {
            public FragmentInfo(string title, Type fragmentType, Type viewModelType) : this(title, null, fragmentType, viewModelType) { }

            public FragmentInfo(string title, string tag, Type fragmentType, Type viewModelType)
            {
                Title = title;
                Tag = tag;
                FragmentType = fragmentType;
                ViewModelType = viewModelType;
            }

            public string Title { get; }
            public string Tag { get; }
            public Type FragmentType { get; }
            public Type ViewModelType { get; }
        }
    }
}

namespace MvvmCross.Droid.Support.V7.AppCompat
{
    using Android.Support.V4.App;
    using Android.Support.V7.App;

    public static class MvxAppCompatSetupHelper
    {
        /// <summary>
        /// Registers nothing in this stub, while MvvmCross's helper adds its AppCompat target
        /// bindings to the registry.
        /// </summary>
        public static void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry) { }
    }

    // The activity is the top one from its creation and whenever it resumes.
    public class MvxAppCompatActivity : AppCompatActivity, IMvxBindingContextOwner
    {
        public MvxAppCompatActivity() { BindingContext = new MvxAndroidBindingContext(this); }
        protected MvxAppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { BindingContext = new MvxAndroidBindingContext(this); }

        public IMvxBindingContext BindingContext { get; set; }
        public object DataContext { get => BindingContext.DataContext; set => BindingContext.DataContext = value; }
        public IMvxViewModel ViewModel { get => DataContext as IMvxViewModel; set => DataContext = value; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetTopActivity();
        }

        protected override void OnResume()
        {
            base.OnResume();
            SetTopActivity();
        }

        void SetTopActivity()
        {
            if (!Mvx.CanResolve<IMvxAndroidCurrentTopActivity>())
                Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
            if (Mvx.Resolve<IMvxAndroidCurrentTopActivity>() is MvxAndroidCurrentTopActivity top)
                top.Activity = this;
        }
    }

    // Shows its layout, then sets MvvmCross up and starts the app.
    public class MvxSplashScreenAppCompatActivity : MvxAppCompatActivity
    {
        readonly int resourceId;

        public MvxSplashScreenAppCompatActivity(int resourceId) { this.resourceId = resourceId; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(resourceId);
            // Setup runs on the calling thread and holds up OnCreate until it ends, unlike
            // MvvmCross's splash screen, which initializes in the background and starts the app
            // once that is done.
            MvvmCross.Droid.Platform.MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();
            Mvx.Resolve<IMvxAppStart>().Start();
        }
    }

    // Keeps what each fragment tag stands for; ShowFragment puts a fragment in its container in place
    // of the one there, CloseFragment takes it away.
    public class MvxCachingFragmentCompatActivity : MvxAppCompatActivity
    {
        public MvxCachingFragmentCompatActivity() { }
        protected MvxCachingFragmentCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal IDictionary<string, IMvxCachedFragmentInfo> FragmentInfos { get; } = new Dictionary<string, IMvxCachedFragmentInfo>();
        internal IDictionary<string, IMvxViewModel> FragmentViewModels { get; } = new Dictionary<string, IMvxViewModel>();

        /// <summary>
        /// The bundle and forceReplaceFragment are ignored, and a new fragment is made on every
        /// call rather than reused from the activity's fragment cache as in MvvmCross.
        /// </summary>
        protected internal virtual void ShowFragment(string tag, int contentId, Bundle bundle, bool forceAddToBackStack = false, bool forceReplaceFragment = false)
        {
            var info = FragmentInfos[tag];
            var fragment = (Android.Support.V4.App.Fragment)Activator.CreateInstance(info.FragmentType);
            if (fragment is MvvmCross.Droid.Support.V4.MvxFragment mvxFragment && FragmentViewModels.TryGetValue(tag, out var viewModel))
                mvxFragment.ViewModel = viewModel;
            var transaction = SupportFragmentManager.BeginTransaction();
            OnBeforeFragmentChanging(info, transaction);
            transaction.Replace(contentId, fragment, tag);
            if (forceAddToBackStack || info.AddToBackStack) transaction.AddToBackStack(tag);
            new Handler().Post(() => transaction.Commit());
        }

        protected internal virtual void CloseFragment(string tag, int contentId)
        {
            var fragment = SupportFragmentManager.FindFragmentByTag(tag);
            if (fragment != null && !SupportFragmentManager.PopBackStackImmediate())
                SupportFragmentManager.BeginTransaction().Remove(fragment).Commit();
        }

        public virtual void OnBeforeFragmentChanging(IMvxCachedFragmentInfo fragmentInfo, FragmentTransaction transaction) { }
    }

    public class MvxCachingFragmentCompatActivity<TViewModel> : MvxCachingFragmentCompatActivity where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel { get => (TViewModel)base.ViewModel; set => base.ViewModel = value; }
    }
}

namespace MvvmCross.Droid.Support.V7.AppCompat.Widget
{
    using Android.Widget;

    public class MvxAppCompatRadioGroup : RadioGroup
    {
        public MvxAppCompatRadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates
{
    public interface IMvxTemplateSelector
    {
        int GetItemViewType(object forItemObject);
        int GetItemLayoutId(int fromViewType);
    }

    public abstract class MvxTemplateSelector<TItem> : IMvxTemplateSelector where TItem : class
    {
        public int GetItemViewType(object forItemObject) => SelectItemViewType(forItemObject as TItem);
        public abstract int GetItemLayoutId(int fromViewType);
        protected abstract int SelectItemViewType(TItem forItemObject);
    }

    // One layout for every item: the MvxItemTemplate of the list.
    public class MvxDefaultTemplateSelector : IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; }
        public int GetItemViewType(object forItemObject) => 0;
        public int GetItemLayoutId(int fromViewType) => ItemTemplateId;
    }
}

namespace MvvmCross.Droid.Support.V7.RecyclerView
{
    using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
    using RecyclerView = Android.Support.V7.Widget.RecyclerView;

    public interface IMvxRecyclerAdapter
    {
        IEnumerable ItemsSource { get; set; }
        IMvxTemplateSelector ItemTemplateSelector { get; set; }
        object GetItem(int position);
    }

    // Rows are made from the template the selector picks and bound to their item.
    public class MvxRecyclerAdapter : RecyclerView.Adapter, IMvxRecyclerAdapter
    {
        public MvxRecyclerAdapter(IMvxAndroidBindingContext bindingContext) { BindingContext = bindingContext; }

        public IMvxAndroidBindingContext BindingContext { get; }
        /// <summary>
        /// A plain property in this stub, so a source that raises collection changes is not
        /// watched, unlike MvvmCross's MvxRecyclerAdapter, which notifies the recycler view when
        /// its items change.
        /// </summary>
        public IEnumerable ItemsSource { get; set; }
        public IMvxTemplateSelector ItemTemplateSelector { get; set; } = new MvxDefaultTemplateSelector();
        public override int ItemCount => ItemsSource?.Cast<object>().Count() ?? 0;

        public object GetItem(int position) => ItemsSource?.Cast<object>().ElementAtOrDefault(position);
        public override int GetItemViewType(int position) => ItemTemplateSelector.GetItemViewType(GetItem(position));

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var context = new MvxAndroidBindingContext(parent.Context);
            return new MvxRecyclerViewHolder(context.BindingInflate(ItemTemplateSelector.GetItemLayoutId(viewType), parent, false), context);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is MvxRecyclerViewHolder mvxHolder) mvxHolder.DataContext = GetItem(position);
        }
    }

    public class MvxRecyclerViewHolder : RecyclerView.ViewHolder, IMvxBindingContextOwner
    {
        public MvxRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView)
        {
            BindingContext = context;
        }

        public IMvxBindingContext BindingContext { get; set; }
        public object DataContext { get => BindingContext.DataContext; set => BindingContext.DataContext = value; }
    }

    // Items source and template selector belong to its adapter; a new adapter takes them over.
    public class MvxRecyclerView : RecyclerView
    {
        public MvxRecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle) : this(context, attrs, defStyle, new MvxRecyclerAdapter(new MvxAndroidBindingContext(context))) { }

        public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle, IMvxRecyclerAdapter adapter) : base(context, attrs, defStyle)
        {
            Adapter = adapter;
        }

        public new IMvxRecyclerAdapter Adapter
        {
            get => GetAdapter() as IMvxRecyclerAdapter;
            set
            {
                var existing = Adapter;
                if (existing != null && value != null)
                {
                    value.ItemsSource = existing.ItemsSource;
                    value.ItemTemplateSelector = existing.ItemTemplateSelector;
                }
                SetAdapter((RecyclerView.Adapter)value);
            }
        }

        public IEnumerable ItemsSource { get => Adapter?.ItemsSource; set => Adapter.ItemsSource = value; }
        public IMvxTemplateSelector ItemTemplateSelector { get => Adapter?.ItemTemplateSelector; set => Adapter.ItemTemplateSelector = value; }
    }
}
