using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	/// <summary>
	/// Per-country location contract: checks whether a location is valid, fetches remote
	/// autocomplete matches for a prefix, and gets a city derived from the IP address.
	/// </summary>
	public interface ILocationService
	{
		Task<bool> IsAValidLocation(string location, string currentCountry);
		Task<ObservableCollectionFast<AutoCompleteLocationsObjectView>>
			GetRemoteAutocompleteLocations(string country, string prefix);

		Task<string> GetCityFromIp(string country);
	}
}
