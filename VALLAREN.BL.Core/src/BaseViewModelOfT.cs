/*
 * Adds a required Initialize(parameter) to the base view model, letting navigation pass it a
 * class-typed argument.
 */
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;

namespace VALLAREN.BL.Core
{
    public abstract class BaseViewModel<T> : BaseViewModel, IMvxViewModel<T>
        where T : class
    {
		public abstract Task Initialize(T parameter);

        public BaseViewModel(IBaseViewModelAssembler assembler) : base(assembler)
        {
        }
    }
}
