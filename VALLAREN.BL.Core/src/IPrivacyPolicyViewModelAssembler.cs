/*
 * Contract that prepares PrivacyPolicyViewModel and logs the user out.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IPrivacyPolicyViewModelAssembler
	{
		PrivacyPolicyViewModel ViewModel { get; set; }
		Task Assembly();
		Task Logout();
	}
}
