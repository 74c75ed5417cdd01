// Stand-in for MvvmCross 5 (MvvmCross.Platform.Core): singletons and the main-thread dispatcher.
using System;

namespace MvvmCross.Platform.Core
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action);
    }

    /// <summary>The last instance constructed is the singleton.</summary>
    public abstract class MvxSingleton<TInterface> where TInterface : class
    {
        static MvxSingleton()
        {
            if (typeof(TInterface) == typeof(IMvxMainThreadDispatcher))
                new MvxMainThreadDispatcher();
        }

        public static TInterface Instance { get; private set; }

        protected MvxSingleton()
        {
            Instance = this as TInterface;
        }
    }

    /// <summary>Runs the action inline; a platform derives from it and runs it on its UI thread.</summary>
    public class MvxMainThreadDispatcher : MvxSingleton<IMvxMainThreadDispatcher>, IMvxMainThreadDispatcher
    {
        public virtual bool RequestMainThreadAction(Action action)
        {
            action();
            return true;
        }
    }
}
