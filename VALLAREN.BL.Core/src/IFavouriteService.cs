/*
 * Country-scoped favourites: save or remove an advert, each reporting success as a bool, and list
 * all saved adverts.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IFavouriteService : IBaseRestClient
	{
		Task<bool> SaveAdvert(string country, AdvertObjectView advertToSave);
		Task<bool> RemoveAdvert(string country, AdvertObjectView advertToSave);
		Task<List<AdvertObjectView>> GetAllFavouriteAdverts(string country);
	}
}
