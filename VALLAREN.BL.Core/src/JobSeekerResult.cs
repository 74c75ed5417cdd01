/*
 * Shapes a job seeker record with its saved searches. JobseekerRaw holds account values as public
 * fields, and JobSeekerSearch holds what, where and radius strings.
 */
using System.Collections.Generic;

namespace VALLAREN.BL.Core
{
	public class JobseekerRaw
	{
		public string UserId;
		public string email;
		public string Password;
		public string PostgresId;
		public bool IsRegistered;
		public bool IsConfirmed;
		/// <summary>
		/// The click times stay strings; no date parsing happens here.
		/// </summary>
		public string JobAlertLastClickDateTime;
		public string JobAlertPreviousClickDateTime;
	}

	public class JobSeekerResult
	{
		public JobseekerRaw JobSeeker
		{
			get;
			set;
		}

		public List<JobSeekerSearch> jobSeekerSearches
		{
			get;
			set;
		}

	}

	public class JobSeekerSearch
	{
		public string what;
		public string where;
		public string radius;
	}
}
