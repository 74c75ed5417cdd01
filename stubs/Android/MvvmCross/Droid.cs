// Stand-in for MvvmCross 5 (MvvmCross.Droid, MvvmCross.Droid.Shared, MvvmCross.Platform.Droid): the
// Android setup and its singleton, the top activity, the fragments presenter and fragment attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Droid;
using MvvmCross.Platform.Droid.Platform;

namespace MvvmCross.Platform.Droid
{
    public interface IMvxAndroidGlobals
    {
        Context ApplicationContext { get; }
    }
}

namespace MvvmCross.Platform.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    // The activity last created or resumed.
    public class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
    {
        public Activity Activity { get; set; }
    }
}

namespace MvvmCross.Droid.Views
{
    public interface IMvxAndroidViewPresenter
    {
        void Show(MvxViewModelRequest request);
        void ChangePresentation(MvxPresentationHint hint);
    }

    // Hands view model requests to the presenter on the main thread.
    public class MvxAndroidViewDispatcher : IMvxViewDispatcher
    {
        readonly IMvxAndroidViewPresenter presenter;

        public MvxAndroidViewDispatcher(IMvxAndroidViewPresenter presenter) { this.presenter = presenter; }

        public bool RequestMainThreadAction(Action action) => MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(action);

        public bool ShowViewModel(MvxViewModelRequest request) => RequestMainThreadAction(() => presenter.Show(request));
        public bool ChangePresentation(MvxPresentationHint hint) => RequestMainThreadAction(() => presenter.ChangePresentation(hint));
    }
}

namespace MvvmCross.Droid.Platform
{
    // Initialize builds the IoC services, runs the app's plugin bootstrap actions, then builds the app,
    // the target bindings and the presenter.
    public abstract class MvxAndroidSetup : IMvxAndroidGlobals
    {
        protected MvxAndroidSetup(Context applicationContext) { ApplicationContext = applicationContext; }

        public Context ApplicationContext { get; }
        protected virtual IEnumerable<Assembly> AndroidViewAssemblies => new[] { typeof(Android.Views.View).Assembly, GetType().Assembly };

        public virtual void Initialize()
        {
            InitializeIoC();
            Mvx.RegisterSingleton<MvvmCross.Core.Navigation.IMvxNavigationService>(new MvvmCross.Core.Navigation.MvxNavigationService());
            foreach (var type in GetType().Assembly.GetTypes().Where(t => !t.IsAbstract && t.BaseType != null && t.BaseType.IsGenericType
                && t.BaseType.GetGenericTypeDefinition() == typeof(MvvmCross.Platform.Plugins.MvxPluginBootstrapAction<>)))
                type.GetMethod("Run").Invoke(Activator.CreateInstance(type), null);
            var app = CreateApp();
            Mvx.RegisterSingleton(app);
            app.Initialize();
            var registry = new MvxTargetBindingFactoryRegistry();
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(registry);
            FillTargetFactories(registry);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(new MvxAndroidViewDispatcher(CreateViewPresenter()));
        }

        protected virtual void InitializeIoC()
        {
            Mvx.RegisterSingleton<IMvxAndroidGlobals>(this);
            Mvx.RegisterSingleton<MvvmCross.Plugins.ResourceLoader.IMvxResourceLoader>(new MvxAndroidResourceLoader());
            Mvx.RegisterSingleton<MvvmCross.Plugins.Email.IMvxComposeEmailTaskEx>(new MvvmCross.Plugins.Email.Droid.MvxComposeEmailTask());
            if (!Mvx.CanResolve<IMvxAndroidCurrentTopActivity>())
                Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
        }

        protected abstract IMvxApplication CreateApp();
        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry) { }
        protected virtual IMvxAndroidViewPresenter CreateViewPresenter() => new MvvmCross.Droid.Shared.Presenter.MvxFragmentsPresenter(AndroidViewAssemblies);
    }

    // The ResourceLoader plugin on Android: resources are the app's assets.
    public class MvxAndroidResourceLoader : MvvmCross.Plugins.ResourceLoader.IMvxResourceLoader
    {
        public bool ResourceExists(string resourcePath) { try { Application.Context.Assets.Open(resourcePath).Dispose(); return true; } catch (System.IO.IOException) { return false; } }
        public string GetTextResource(string resourcePath) { using (var r = new System.IO.StreamReader(Application.Context.Assets.Open(resourcePath))) return r.ReadToEnd(); }
    }

    // Finds the class named Setup in the app (the assembly of the context it is given) and initializes it once.
    public class MvxAndroidSetupSingleton
    {
        static MvxAndroidSetupSingleton instance;
        readonly Context applicationContext;
        MvxAndroidSetup setup;

        MvxAndroidSetupSingleton(Context applicationContext) { this.applicationContext = applicationContext; }

        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext) =>
            instance ?? (instance = new MvxAndroidSetupSingleton(applicationContext));

        public void EnsureInitialized()
        {
            lock (this)
            {
                if (setup != null) return;
                var type = applicationContext.GetType().Assembly.GetTypes().First(t => t.Name == "Setup" && typeof(MvxAndroidSetup).IsAssignableFrom(t));
                setup = (MvxAndroidSetup)Activator.CreateInstance(type, applicationContext);
                setup.Initialize();
            }
        }
    }
}

namespace MvvmCross.Droid.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MvxFragmentAttribute : Attribute
    {
        public MvxFragmentAttribute(Type parentActivityViewModelType, int fragmentContentId, bool addToBackStack = false)
        {
            ParentActivityViewModelType = parentActivityViewModelType;
            FragmentContentId = fragmentContentId;
            AddToBackStack = addToBackStack;
        }

        public Type ParentActivityViewModelType { get; }
        public int FragmentContentId { get; }
        public bool AddToBackStack { get; }
    }
}

namespace MvvmCross.Droid.Shared.Caching
{
    public interface IMvxCachedFragmentInfo
    {
        string Tag { get; }
        Type FragmentType { get; }
        int ContentId { get; }
        bool AddToBackStack { get; }
    }

    public class MvxCachedFragmentInfo : IMvxCachedFragmentInfo
    {
        public MvxCachedFragmentInfo(string tag, Type fragmentType, int contentId, bool addToBackStack)
        {
            Tag = tag;
            FragmentType = fragmentType;
            ContentId = contentId;
            AddToBackStack = addToBackStack;
        }

        public string Tag { get; }
        public Type FragmentType { get; }
        public int ContentId { get; }
        public bool AddToBackStack { get; }
    }
}

namespace MvvmCross.Droid.Shared.Presenter
{
    // Finding the activity or fragment of a request, and its host, comes with the device.
    public class MvxFragmentsPresenter : IMvxAndroidViewPresenter
    {
        public MvxFragmentsPresenter(IEnumerable<Assembly> androidViewAssemblies) { AndroidViewAssemblies = androidViewAssemblies.ToList(); }

        protected IList<Assembly> AndroidViewAssemblies { get; }

        public virtual void Show(MvxViewModelRequest request) => Stubs.Android.DeviceHost.Presenting.Show(this, request);
        public virtual void ChangePresentation(MvxPresentationHint hint) => Stubs.Android.DeviceHost.Presenting.ChangePresentation(this, hint);
        protected virtual void Show(Intent intent) => Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
        protected virtual void ShowActivity(MvxViewModelRequest request, MvxViewModelRequest fragmentRequest = null) => Show(CreateIntentForRequest(request));
        /// <summary>
        /// Always an empty intent in this stub, while MvvmCross builds one for the view type of the
        /// request and puts the request in its extras.
        /// </summary>
        protected virtual Intent CreateIntentForRequest(MvxViewModelRequest request) => new Intent();
        /// <summary>
        /// An empty body shows no fragment, unlike MvvmCross's fragments presenter, which places
        /// the fragment in its host activity's content frame.
        /// </summary>
        protected virtual void ShowFragment(MvxViewModelRequest request) { }
    }
}
