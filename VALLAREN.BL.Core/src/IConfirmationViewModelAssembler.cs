/*
 * Contract that prepares ConfirmationViewModel and submits a chosen password.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IConfirmationViewModelAssembler
	{
		Task Assembly();
		ConfirmationViewModel ViewModel { get; set; }
		Task ChoosePassword(string password);
	}
}
