/*
 * Contract for handling a back action through a single OnBack call.
 */
namespace VALLAREN.BL.Core.Helpers.Interfaces
{
	public interface IOnBackAndroid
	{
		void OnBack();
	}
}
