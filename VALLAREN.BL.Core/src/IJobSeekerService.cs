/*
 * Country-scoped contract for the jobseeker account and saved searches, built on IBaseRestClient.
 * It covers sign-in, lookup by email, subscription, and merging users by short id or by email. It
 * also covers password set, change and reset, confirmation and resending it, email verification,
 * banner-view updates and data removal. Recent searches can be read from the cache, refreshed with
 * new-job data, merged, or deleted by what and where.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IJobSeekerService : IBaseRestClient
	{
		Task<ObservableCollectionFast<JobSeekerSearchesObjectView>> GetLastSearchesFromCacheByCountry(string country);
		Task<bool> MergeJobSeekerUserByShortId(string country, string shortId);
		Task<bool> UpdateJobseekerAcquisitionInfoByCountry(string country, string referrer);
		/// <summary>
		/// referrer and source default to empty strings, and subscribeUser defaults to false.
		/// </summary>
		Task<bool> MergeJobSeekerUserByEmail(string country, JobSeeker userDTO, string referrer = "",
			string source = "", bool subscribeUser = false);
		Task SendPasswordWithEmailForgotten(string country, string email);
		Task<ObservableCollectionFast<JobSeekerSearchesObjectView>> MergeMySearchesAndNewJob(string country, ObservableCollectionFast<JobSeekerSearchesObjectView> listRemoteSearchesWithNew);
		Task<JobSeeker> SubscribeJobSeekerByCountry(string country, string referrer, string source, JobSeeker user);
		Task<ObservableCollectionFast<JobSeekerSearchesObjectView>> GetRecentSearchesByCountryWithNewJob(string country);
		Task<int> DeleteRecentSearch(string country, string what, string where);
		Task VerifyEmail(string country, string email);
		Task NotificationOpen(string country);

		/// <summary>
		/// storeData is true unless the caller passes false.
		/// </summary>
		Task<JobSeeker> SignInWithCredential(string country, string email, string password, bool storeData = true);
		/// <summary>
		/// Both flags default to false.
		/// </summary>
		Task<JobSeeker> GetJobSeekerByEmail(string country, string email, bool persistData = false,
			bool checkUserConfirmed = false);
		Task<bool> ConfirmJobSeeker(string country, string token, JobSeeker user = null);
		Task<bool> ChangeJobSeekerPassword(string country, string token, string password);
		Task<bool> SetJobSeekerPassword(string country, string email, string password);
		Task<bool> ResendConfirmationJobSeeker(string country, string email);
		Task RemoveJobSeekerData(string country);
		Task UpdateJobSeekerUserBannerView(string country, JobSeeker userDTO);
	}
}
