/*
 * Contract that prepares ForgotPasswordViewModel and checks an email before sending a forgotten
 * password.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IForgotPasswordViewModelAssembler
	{
		Task Assembly();
		ForgotPasswordViewModel ViewModel { get; set; }
		Task CheckAndSendPasswordWithEmailForgotten(string email);
	}
}
