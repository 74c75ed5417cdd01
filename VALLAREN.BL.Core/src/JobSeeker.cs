using System;

namespace VALLAREN.BL.Core
{
    /// <summary>
    /// Stored record of the app user, with registration state, banner counters and sync timestamps.
    /// </summary>
    public class JobSeeker : BaseEntity
	{
		/// <summary>
        /// First name of the job seeker.
		/// </summary>
        public string Name
		{
			get;
			set;
		}

		/// <summary>
        /// Last name of the job seeker.
		/// </summary>
        public string Surname
		{
			get;
			set;
		}

		/// <summary>
        /// E-Mail address of the job seeker.
		/// </summary>
		public string Email
		{
			get;
			set;
		}

		/// <summary>
        /// Password used to save in firebase.
		/// </summary>
		public string Password
		{
			get; 
			set;
		}

		/// <summary>
		/// User id in firebase.
		/// </summary>
		public string UserId
		{
			get;
			set;
		}

		/// <summary>
		/// Photo url from Facebook. If he smply registered with Google it will be empty.
		/// </summary>
		public string PhotoURL
		{
			get;
			set;
		}

        /// <summary>
        /// Jobseeker registered.
        /// </summary>
        public bool IsRegistered
        {
            get;
            set;
        }

        /// <summary>
        /// Jobseeker confirmed with OTP.
        /// </summary>
        public bool IsConfirmed
        {
            get;
            set;
        }

		/// <summary>
		/// Number of times the email banner is been showed.
		/// </summary>
		public int EmailBannerOccurencesView
		{
			get;
			set;
		}

		/// <summary>
		/// Number of times the social banner is been showed.
		/// </summary>
		public int SocialBannerOccurencesView
		{
			get;
			set;
		}

		/// <summary>
        /// JobSeeker creation date.
		/// </summary>
		public DateTime CreationDate
		{
			get;
			set;
		}

		/// <summary>
		/// JobSeeker last date time statements check in global.
		/// </summary>
		public DateTime LastDateTimeStatementsCheck
		{
			get;
			set;
		}

		/// <summary>
		/// JobSeeker last date time statements syncronization (with PosgreDB).
		/// </summary>
		public DateTime LastDateTimeSyncronization
		{
			get;
			set;
		}

		/// <summary>
		/// Last search from Home (users losts).
		/// </summary>
		public DateTime LastSearchFromHome
		{
			get;
			set;
		}

		/// <summary>
		/// Last search from My Search (users losts).
		/// </summary>
		public DateTime LastSearchFromMySearch
		{
			get;
			set;
		}

		/// <summary>
		/// Last time the confirmation banner has been displayed (even it was closed).
		/// </summary>
		public DateTime LastConfirmationBannerShown
		{
			get;
			set;
		}

        /// <summary>
        /// Indicates if the notification has been sent to BE at least once.
        /// </summary>
        public bool NotificationSynchronized
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates if the acqusition has been sent to BE at least once.
        /// </summary>
        public bool AcquisitionSynchronized
        {
            get;
            set;
        }

        /// <summary>
        /// Id of the user at BE level.
        /// </summary>
        public string PostgresId
        {
            get;
            set;
        }

        /// <summary>
        /// Clicks from JobAlert e-mail campaign.
        /// </summary>
        public DateTime JobAlertLastClickDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Clicks from JobAlert e-mail campaign.
        /// </summary>
        public DateTime JobAlertPreviousClickDateTime
        {
            get;
            set;
        }

		/// <summary>
		/// Two job seekers are equal when name, surname and email match, whatever their Id or
		/// Country.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as JobSeeker;
			if (other == null)
			{
				return false;
			}

            return Name == other.Name && Surname == other.Surname && Email == other.Email;
		}

		/// <summary>
		/// Hash is built from name, surname and email, the same fields that Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				int hash = 17;
				hash = hash * 23 + (Name != null ? Name.GetHashCode() : 0);
				hash = hash * 23 + (Surname != null ? Surname.GetHashCode() : 0);
				hash = hash * 23 + (Email != null ? Email.GetHashCode() : 0);
				return hash;
			}
		}
	}
}
