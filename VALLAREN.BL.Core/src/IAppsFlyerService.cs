/*
 * Contract that records one named analytics event per TrackEvent call.
 */
namespace VALLAREN.BL.Core
{
	public interface IAppsFlyerService
	{
		void TrackEvent(string eventName);
	}
}
