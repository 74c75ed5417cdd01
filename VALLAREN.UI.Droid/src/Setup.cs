/*
 * Wires the Android app into MvvmCross. The base setup calls these overrides during startup to
 * create the core JRApp, register custom binding targets, add platform services to the IoC
 * container, build the view presenter and widen the set of assemblies searched for view types. The
 * services registered here are the Android implementations that shared code resolves through their
 * interfaces.
 */
using Android.Content;
using VALLAREN.BL.Core;
using VALLAREN.BL.Core.Helpers.Interfaces;
using VALLAREN.UI.Droid.Bindings;
using VALLAREN.UI.Droid.Controls;
using VALLAREN.UI.Droid.Helpers;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using Mvx = MvvmCross.Platform.Mvx;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using System.Collections.Generic;
using System.Reflection;

namespace VALLAREN.UI.Droid
{
    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext) : base(applicationContext)
        {
            LogMsg("in Setup");
        }

        protected override IMvxApplication CreateApp()
        {
            LogMsg("in CreateApp");
            return new JRApp();
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            // Both factories share the binding name MyPage but target different control types. A
            // MyPage binding on a ViewPagerTabBinaryEdit gets ViewPagerTabEditTargetBinding, and
            // one on a ViewPagerTabHomeBinaryEdit gets the home variant.
            registry.RegisterCustomBindingFactory<ViewPagerTabBinaryEdit>("MyPage", arg => new ViewPagerTabEditTargetBinding(arg));
            registry.RegisterCustomBindingFactory<ViewPagerTabHomeBinaryEdit>("MyPage", arg => new ViewPagerTabHomeEditTargetBinding(arg));
            MvxAppCompatSetupHelper.FillTargetFactories(registry);
            base.FillTargetFactories(registry);
        }

        protected override void InitializeIoC()
        {
            LogMsg("in InitializeIoC");
            // The base container is set up first. Then each Android service is registered lazily:
            // it is built on first resolve, and the same instance is returned afterwards, so state
            // such as AppIdGenerator's visit UUID is shared by every caller.
            base.InitializeIoC();
            Mvx.LazyConstructAndRegisterSingleton<IOnBackAndroid, BackAndroid>();
            Mvx.LazyConstructAndRegisterSingleton<IProgressLoader, ProgressLoader>();
            Mvx.LazyConstructAndRegisterSingleton<IErrorReporter, ErrorReporter>();
            Mvx.LazyConstructAndRegisterSingleton<IErrorReporterWithActions, ErrorReporterWithActions>();
            Mvx.LazyConstructAndRegisterSingleton<IAppIdGenerator, AppIdGenerator>();
            Mvx.LazyConstructAndRegisterSingleton<IShareService, ShareService>();
            Mvx.LazyConstructAndRegisterSingleton<IHTTPClientWrapper, AndroidClientWrapper>();
            Mvx.LazyConstructAndRegisterSingleton<IEmailService, EmailService>();
            Mvx.LazyConstructAndRegisterSingleton<IFirebaseService, FirebaseService>();
            Mvx.LazyConstructAndRegisterSingleton<IAppsFlyerService, AppsFlyerService>();
            Mvx.LazyConstructAndRegisterSingleton<IGeocoder, DroidGeocoder>();
            Mvx.LazyConstructAndRegisterSingleton<ILocalyticsApi, LocalyticsApi>();
            Mvx.LazyConstructAndRegisterSingleton<ISQLiteDb, SQLiteDb>();
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            LogMsg("in CreateViewPresenter");
            // The presenter gets the widened assembly list below. It is also registered as a
            // singleton, so later code resolves this same instance.
            var instance = new JRDroidPresenter(AndroidViewAssemblies);
            Mvx.RegisterSingleton<IMvxAndroidViewPresenter>(instance);
            return instance;
        }

        protected override IEnumerable<Assembly> AndroidViewAssemblies
        {
            get
            {
                // Starts from the base list and adds the assemblies that hold the support, design,
                // MvvmCross RecyclerView and radio-group widgets, so those types can be found when
                // views are created by name from layouts.
                var list = new List<Assembly>(base.AndroidViewAssemblies);
                list.Add(typeof(Android.Support.Design.Widget.NavigationView).Assembly);
                list.Add(typeof(Android.Support.Design.Widget.FloatingActionButton).Assembly);
                list.Add(typeof(Android.Support.V7.Widget.Toolbar).Assembly);
                list.Add(typeof(Android.Support.V4.Widget.DrawerLayout).Assembly);
                list.Add(typeof(Android.Support.V4.View.ViewPager).Assembly);
                list.Add(typeof(Android.Support.V7.Preferences.Preference).Assembly);
                list.Add(typeof(Android.Support.V7.Widget.AppCompatRadioButton).Assembly);
                list.Add(typeof(MvvmCross.Droid.Support.V7.RecyclerView.MvxRecyclerView).Assembly);

                list.Add(typeof(MvvmCross.Droid.Support.V7.AppCompat.Widget.MvxAppCompatRadioGroup).Assembly);
                return list;
            }
        }

        public void LogMsg(string msg)
        {
        }
    }
}
