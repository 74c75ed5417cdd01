/*
 * Resolves addresses as arrays, either from coordinates or from free text.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IGeocoder
	{
		Task<Address[]> GetAddressesAsync(double latitude, double longitude);
		Task<Address[]> GetAddressesAsync(string addressString);
	}
}
