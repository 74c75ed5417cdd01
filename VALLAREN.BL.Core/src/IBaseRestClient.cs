/*
 * Shared base for service contracts: a connectivity check with an optional message, plus
 * country-scoped local lookups of the jobseeker, saved searches and the visit UUID.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IBaseRestClient
	{
		Task<bool> IsConnected(bool pushMessage = false);
		Task<JobSeeker> GetJobSeekerLocallyByCountry(string country);
		Task<List<JobSeekerStatement>> GetLocalSearches(string country);
		Task<string> GetVisitUUID(string country);
	}
}
