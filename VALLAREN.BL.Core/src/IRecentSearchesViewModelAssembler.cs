/*
 * Contract for the recent-searches screen. It loads searches by country, deletes one by id and
 * returns it, deletes all, and parses searches from a notification string.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IRecentSearchesViewModelAssembler
	{
		RecentSearchesViewModel ViewModel { get; set; }
		Task Assembly(string country);
		JobSeekerSearchesObjectView DeleteRecentSearch(int id);
		Task ParseAndLoadFromNotifcation(string currentCountry, string statements);
		void DeleteAllRecentSearch();
	}
}
