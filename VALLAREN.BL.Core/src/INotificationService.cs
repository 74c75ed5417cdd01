/*
 * Contract that disables notifications for one country.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface INotificationService
	{
		Task DisableNotification(string country);
	}
}
