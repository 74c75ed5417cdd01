/*
 * Contract for filling an AdvertListViewModel. It loads adverts by short URL, loads more results
 * and recent searches, checks login, sets ad and context values, and signs up by email, with
 * saving inherited from IBaseFavouriteAssembler.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IAdvertListViewModelAssembler : IBaseFavouriteAssembler
	{
		AdvertListViewModel ViewModel { get; set; }

		Task<JobSeekerSearch> LoadAdvertWithShortUrl(string shortUrl);
		Task Assembly();
		Task IsUserLogged();
		void SetAdUnitId();
		Task LoadRecentSearches();
		void SetContextUrl();
		Task LoadMoreAdverts();
		Task SignUpWithEmail(string email);
	}
}
