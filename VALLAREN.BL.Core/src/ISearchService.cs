/*
 * Search contract built on IBaseRestClient. Each search returns pagination Links together with an
 * AdvertObjectView list, for adverts, promoted adverts and courses. It also resolves a short URL
 * into a JobSeekerSearch and fetches full course data by what and where.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Reactive.Linq;

namespace VALLAREN.BL.Core
{
	public interface ISearchService : IBaseRestClient
	{
		/// <summary>
		/// size and sponsorDistribution are passed as tasks, so callers can hand over values that
		/// are still loading. isZeroResult defaults to false.
		/// </summary>
		Task<Tuple<Links, List<AdvertObjectView>>> GetAdverts(string country, string what, string where, Task<int> size,
			Task<string> sponsorDistribution, string pageNumber, string distance, string sortBy, bool isZeroResult = false);

		Task<Tuple<Links, List<AdvertObjectView>>> GetPromoted(string country, string what, string where, string size,
			string pageNumber);

		/// <summary>
		/// This overload takes a nextPage value instead of size and distribution settings, and has
		/// optional flags for a loading message, promoted and zero results.
		/// </summary>
		Task<Tuple<Links, List<AdvertObjectView>>> GetAdverts(string country, string nextPage, string what,
			string where, string pageNumber, bool withLoadingMessage = false, bool isPromoted = false,
			bool isZeroResult = false);

		Task<JobSeekerSearch> GetAdvertsWithShortUrl(string country, string shortUrl, Task<int> size,
			Task<string> sponsorDistribution);

		Task<Tuple<Links, List<AdvertObjectView>>> GetCourses(string country, string what, string where, string size);
		Task<Courses> GetCoursesWithAllInfo(string what, string where);
	}
}
