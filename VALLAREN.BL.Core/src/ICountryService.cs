/*
 * Country lookup contract: the country list, per-code tag, revenue and distance settings, and
 * detecting the country from the IP address. KmValueConverter calls IsCountryRadiusKM.
 */
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;
using VALLAREN.BL.Core;

namespace VALLAREN.BL.Core
{
	public interface ICountryService
	{
		System.Collections.ObjectModel.ObservableCollection<CountryObjectView> GetCountries();
		string GetCountryTag(string code);
		int GetCountryRevenue(string code);
		Task<string> GetCountryFromIp();
		bool IsDistanceFilterEnabled(string code);
		bool IsCountryRadiusKM(string code);
	}
}
