using System;

namespace VALLAREN.BL.Core
{
	/// <summary>
	/// Stored saved search for a job seeker, with click count and timestamps.
	/// </summary>
	public class JobSeekerStatement : BaseEntity
	{
		/// <summary>
        /// What of the search.
		/// </summary>
        public string What
		{
			get;
            set; 
		}

		/// <summary>
        /// Where of the search.
		/// </summary>
        public string Where
		{
			get;
            set;
		}

		/// <summary>
        /// Radius of the search.
		/// </summary>
        public string Radius
		{
			get;
			set;
		}

		/// <summary>
        /// New flag of the search.
		/// </summary>
        public string NewJob
		{
			get;
			set;
		}

		/// <summary>
        /// User id when searching.
		/// </summary>
		public string UserId
		{
			get;
			set;
		}

		/// <summary>
		/// Number of times the search has been clicked.
		/// </summary>
		public int Clicks
		{
			get;
			set;
		}

		/// <summary>
        /// Date of last update of the search.
		/// </summary>
		public DateTime LastUpdateDateTime
		{
			get;
			set;
		}

		/// <summary>
		/// Date of last search the job seeker has done.
		/// </summary>
		public DateTime LastSearchDateTime
		{
			get;
			set;
		}

		/// <summary>
		/// Searches match on what, where and the new-job flag; radius, user and dates are ignored,
		/// so the same search with another radius counts as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as JobSeekerStatement;
			if (other == null)
			{
				return false;
			}

            return What == other.What && Where == other.Where && NewJob == other.NewJob;
		}

		/// <summary>
		/// Hash comes from what, where and the new-job flag, the fields Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				int hash = 17;
				hash = hash * 31 + (What == null ? 0 : What.GetHashCode());
				hash = hash * 31 + (Where == null ? 0 : Where.GetHashCode());
				hash = hash * 31 + (NewJob == null ? 0 : NewJob.GetHashCode());
				return hash;
			}
		}
	}
}
