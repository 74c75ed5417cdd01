// Stand-in for MvvmCross 5 (MvvmCross.Core.ViewModels, MvvmCross.Core.Views): view models, commands, bundles, the app and view requests.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace MvvmCross.Core.ViewModels
{
    public interface IMvxViewModel
    {
        Task Initialize();
        void Start();
        void Appeared();
    }

    public interface IMvxViewModel<TParameter> : IMvxViewModel
    {
        Task Initialize(TParameter parameter);
    }

    public abstract class MvxViewModel : IMvxViewModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual Task Initialize() => Task.FromResult(true);

        public virtual void Start() { }

        public virtual void Appeared() { }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property) =>
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);

        /// <summary>Raised on the main thread, as bindings expect.</summary>
        protected void RaisePropertyChanged(string propertyName) =>
            MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));

        protected bool Close(IMvxViewModel viewModel) =>
            Mvx.CanResolve<IMvxViewDispatcher>() && Mvx.Resolve<IMvxViewDispatcher>().ChangePresentation(new MvxClosePresentationHint(viewModel));
    }

    public interface IMvxCommand : ICommand
    {
        void Execute();
    }

    public interface IMvxAsyncCommand : IMvxCommand
    {
        Task ExecuteAsync(object parameter = null);
    }

    public interface IMvxAsyncCommand<T> : IMvxCommand
    {
        Task ExecuteAsync(T parameter);
    }

    /// <summary>A run started while another is still running is ignored; Execute does not wait.</summary>
    public abstract class MvxAsyncCommandBase : IMvxCommand
    {
        int _running;

        /// <summary>
        /// Handlers are dropped and the event is never raised, unlike MvvmCross, whose commands
        /// raise CanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        /// <summary>
        /// Always true here, even while a run is in progress, unlike MvvmCross's async command,
        /// which reports false during a run when concurrent runs are not allowed.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        public async void Execute(object parameter) => await Run(parameter);

        public void Execute() => Execute(null);

        protected async Task Run(object parameter)
        {
            if (Interlocked.Exchange(ref _running, 1) == 1)
                return;
            try { await ExecuteCore(parameter); }
            finally { _running = 0; }
        }

        protected abstract Task ExecuteCore(object parameter);
    }

    public class MvxAsyncCommand : MvxAsyncCommandBase, IMvxAsyncCommand
    {
        readonly Func<Task> _execute;

        public MvxAsyncCommand(Func<Task> execute) { _execute = execute; }

        public Task ExecuteAsync(object parameter = null) => Run(parameter);

        protected override Task ExecuteCore(object parameter) => _execute();
    }

    public class MvxAsyncCommand<T> : MvxAsyncCommandBase, IMvxAsyncCommand<T>
    {
        readonly Func<T, Task> _execute;

        public MvxAsyncCommand(Func<T, Task> execute) { _execute = execute; }

        public Task ExecuteAsync(T parameter) => Run(parameter);

        protected override Task ExecuteCore(object parameter) => _execute(parameter == null ? default(T) : (T)parameter);
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; }
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    public abstract class MvxApplication : IMvxApplication
    {
        public virtual void Initialize() { }

        /// <summary>The classes of the app's assembly that have a public constructor.</summary>
        protected IEnumerable<Type> CreatableTypes() =>
            GetType().GetTypeInfo().Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructors().Any());
    }

    public class MvxViewModelRequest
    {
        public Type ViewModelType { get; set; }
        public IDictionary<string, string> PresentationValues { get; set; }
    }

    public class MvxViewModelInstanceRequest : MvxViewModelRequest
    {
        public MvxViewModelInstanceRequest(IMvxViewModel viewModel)
        {
            ViewModelInstance = viewModel;
            ViewModelType = viewModel.GetType();
        }

        public IMvxViewModel ViewModelInstance { get; }
    }

    public class MvxPresentationHint
    {
    }

    public class MvxClosePresentationHint : MvxPresentationHint
    {
        public MvxClosePresentationHint(IMvxViewModel viewModelToClose) { ViewModelToClose = viewModelToClose; }

        public IMvxViewModel ViewModelToClose { get; }
    }

    public class MvxDefaultViewModelLocator
    {
    }
}

namespace MvvmCross.Core.Views
{
    using MvvmCross.Core.ViewModels;

    /// <summary>Registered by the platform: shows and closes the views of view models.</summary>
    public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
        bool ChangePresentation(MvxPresentationHint hint);
    }
}
