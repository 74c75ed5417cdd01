/*
 * Hands out the jobseeker, user-token and search-statement repositories.
 */
namespace VALLAREN.BL.Core
{
	public interface IRepositoryFactory
	{
		IJobSeekerRepository GetJobSeekerRepository();
		IUserTokenRepository GetUserTokenRepository();
		IJobSeekerStatementRepository GetJobSeekerStatementRepository();
	}
}
