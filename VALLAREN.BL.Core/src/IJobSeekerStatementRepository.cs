using System.Collections.Generic;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	/// <summary>
	/// Storage for saved search statements, adding listing by country and deletion by country, what
	/// and where.
	/// </summary>
	public interface IJobSeekerStatementRepository : IDAO<JobSeekerStatement>
	{
		Task<List<JobSeekerStatement>> GetAllByCountry(string country);
		Task DeleteByCountryAndStatement(string country, string what, string where);
	}
}
