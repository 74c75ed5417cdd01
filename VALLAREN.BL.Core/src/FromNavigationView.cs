/*
 * Marks whether navigation started from the search view or the recent-search view.
 */
namespace VALLAREN.BL.Core
{
	public enum FromNavigationView
	{
		SearchView, RecentSearchView
	}
}
