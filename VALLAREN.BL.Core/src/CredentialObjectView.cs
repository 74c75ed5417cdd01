/*
 * Pairs an email with a password; the two-argument constructor sets both, and the empty one leaves
 * both null.
 */
namespace VALLAREN.BL.Core
{
	public class CredentialObjectView
	{
        public CredentialObjectView()
        {
        }

        public CredentialObjectView(string email, string password)
        {
            Email = email;
            Password = password;
        }

		public string Email
		{
			get;
			set;
		}

        public string Password
        {
            get;
            set;
        }
	}
}
