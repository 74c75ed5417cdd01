using System;

namespace VALLAREN.BL.Core
{
	/// <summary>
	/// Stored access token with the owning username and expiry.
	/// </summary>
	public class UserToken : BaseEntity
	{
        public string Type
		{
			get;
			set;
		}

		/// <summary>
        /// Access token given as response from de service (send in headers for others requests).
		/// </summary>
		public string AccessToken
		{
            get;
            set;
		}

		/// <summary>
		/// Username (email)
		/// </summary>
		public string Username
		{
			get;
			set;
		}

        /// <summary>
        /// Visit id (vuuid) given by the token endpoint.
        /// </summary>
        public string VisitUUID
        {
            get;
            set;
        }

		public DateTime ExpireDateTime
		{
            get;
            set;
		}

		/// <summary>
		/// Tokens match on type, token text and visit id; username and expiry are ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as UserToken;
			if (other == null)
			{
				return false;
			}

			return Type == other.Type && AccessToken == other.AccessToken && VisitUUID == other.VisitUUID;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hash = 17;
				hash = hash * 31 + (Type != null ? Type.GetHashCode() : 0);
				hash = hash * 31 + (AccessToken != null ? AccessToken.GetHashCode() : 0);
				hash = hash * 31 + (VisitUUID != null ? VisitUUID.GetHashCode() : 0);
				return hash;
			}
		}
	}
}
