// Stand-in for MvvmCross 5 (MvvmCross.Core.Navigation): builds view models through IoC, initialises them and asks the view dispatcher to show them.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;

namespace MvvmCross.Core.Navigation
{
    public interface IMvxNavigationService
    {
        Task Navigate<TViewModel>(IMvxBundle presentationBundle = null) where TViewModel : IMvxViewModel;
        Task Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null) where TViewModel : IMvxViewModel<TParameter>;
        Task Navigate(string path, IMvxBundle presentationBundle = null);
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        public Task Navigate<TViewModel>(IMvxBundle presentationBundle = null) where TViewModel : IMvxViewModel =>
            Show(typeof(TViewModel), presentationBundle, null);

        public Task Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null) where TViewModel : IMvxViewModel<TParameter> =>
            Show(typeof(TViewModel), presentationBundle, vm => ((IMvxViewModel<TParameter>)vm).Initialize(param));

        /// <summary>No routes are registered.</summary>
        public Task Navigate(string path, IMvxBundle presentationBundle = null) =>
            throw new InvalidOperationException("No navigation route for " + path);

        async Task Show(Type type, IMvxBundle presentationBundle, Func<IMvxViewModel, Task> initialize)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(type);
            await RunLifecycle(viewModel, initialize);
            if (Mvx.CanResolve<IMvxViewDispatcher>())
                Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelInstanceRequest(viewModel) { PresentationValues = presentationBundle?.Data });
        }

        /// <summary>Initialize(param), Initialize(), every public Init (default arguments), then Start().</summary>
        public static async Task RunLifecycle(IMvxViewModel viewModel, Func<IMvxViewModel, Task> initialize = null)
        {
            if (initialize != null)
                await initialize(viewModel);
            await viewModel.Initialize();
            // Every Init gets only declared defaults, zero values or nulls, unlike MvvmCross,
            // which fills Init parameters by name from the navigation bundle.
            foreach (var init in viewModel.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "Init"))
                init.Invoke(viewModel, init.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue
                    : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
            viewModel.Start();
        }
    }
}
