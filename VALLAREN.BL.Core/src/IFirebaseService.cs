/*
 * Contract that records one named event per TrackEvent call.
 */
namespace VALLAREN.BL.Core
{
	public interface IFirebaseService
	{
		void TrackEvent(string eventName);
	}
}
