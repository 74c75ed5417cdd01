/*
 * Tracking contract: records an advert open with its pageview, visit and click-info ids, and logs
 * page-view payloads for each country.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface ITrackingService : IBaseRestClient
	{
		Task OpenAdvert(long advertId, string pageviewUUID, string country, string postgresId, string clickInfo, string visitUUID);

		Task LogPageView(string country, TrackingPayload payload);
	}
}
