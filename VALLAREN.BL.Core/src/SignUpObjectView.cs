/*
 * Carries sign-up details: name, surname, email and an optional photo URL.
 */
namespace VALLAREN.BL.Core
{
	public class SignUpObjectView
	{
        /// <summary>
        /// Leaves all four values null.
        /// </summary>
        public SignUpObjectView()
        {
        }

        public SignUpObjectView(string name, string surname, string email, string photoUrl)
        {
            Name = name;
            Email = email;
            Surname = surname;
            PhotoUrl = photoUrl;
        }

        /// <summary>
        /// Same as the four-argument form, but leaves PhotoUrl null.
        /// </summary>
        public SignUpObjectView(string name, string surname, string email)
        {
            Name = name;
            Email = email;
            Surname = surname;
        }

		public string Name
		{
			get;
			set;
		}

		public string Surname
		{
			get;
			set;
		}

		public string Email
		{
			get;
			set;
		}

        public string PhotoUrl
        {
            get;
            set;
        }
	}
}
