/*
 * Contract for a progress indicator that callers show and then dismiss.
 */
namespace VALLAREN.BL.Core.Helpers.Interfaces
{
	public interface IProgressLoader
	{
		void Show();
		void Dismiss();
	}
}
