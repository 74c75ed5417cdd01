/*
 * Jobseeker storage built on IDAO, with lookups by country and by email.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IJobSeekerRepository : IDAO<JobSeeker>
	{
		Task<JobSeeker> GetJobSeekerByCountry(string country);
		Task<JobSeeker> GetJobSeekerByEmail(string email);
	}
}
