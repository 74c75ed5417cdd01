/*
 * Contract that prepares ChoosePasswordViewModel and submits the chosen password.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IChoosePasswordViewModelAssembler
	{
		Task Assembly();
		ChoosePasswordViewModel ViewModel { get; set; }
		Task ChoosePassword(string password);
	}
}
