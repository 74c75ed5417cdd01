/*
 * Contract behind the shared BaseViewModel. It covers connectivity checks with an optional popup,
 * resending confirmation, removing jobseeker data, and routing external URLs. It also covers
 * location autocomplete by country and prefix, page-view and organic-click tracking, country
 * revenue, the location derived from the IP address, and the adverts that follow a given one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Reactive.Linq;

namespace VALLAREN.BL.Core
{
	public interface IBaseViewModelAssembler
	{
		BaseViewModel ViewModel { get; set; }
		Task ResendConfirmationJobSeeker(string email);
		Task RemoveJobSeekerData();
		Task Assembly();
		Task<bool> IsConnected(bool showPopup = false);
		Task ExternalCallRouting(string url);
		string GetShareUrl();
		Task<ObservableCollectionFast<AutoCompleteLocationsObjectView>> AutoCompleteLocations(string country, string prefix);
		Task TrackPageView(string pageViewName);
		int GetCountryRevenue();
		Task DWHOrganicTrace(AdvertObjectView item);
		Task<string> GetWhereFromIp();
		List<AdvertObjectView> GetNextAdvert(AdvertObjectView advert);
	}
}
