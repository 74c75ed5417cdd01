/*
 * Contract that prepares SearchViewModel for a country and updates acquisition info from a
 * referrer.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface ISearchViewModelAssembler
	{
		SearchViewModel ViewModel { get; set; }
		Task Assembly(string country);
		Task<bool> UpdateAcquisitionInfo(string country, string referrer);
	}
}
