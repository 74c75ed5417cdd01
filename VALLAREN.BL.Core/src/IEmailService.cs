/*
 * Contract with a single parameterless Open action.
 */
namespace VALLAREN.BL.Core
{
	public interface IEmailService{		void Open();	}
}
