using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	/// <summary>
	/// Contract behind the sign-in screen. It sets up its BaseSignViewModel, signs in with
	/// credentials, and signs up with email credentials, Facebook, Google or LinkedIn data.
	/// </summary>
	public interface IBaseSignViewModelAssembler
	{
		BaseSignViewModel ViewModel { get; set; }
		Task Assembly();
		Task SignUpWithFacebook(SignUpObjectView signupObject);
		Task SignUpWithGoogle(SignUpObjectView signupObject);
		Task SignUpWithLinkedin(SignUpObjectView signupObject);
		Task SignIn(CredentialObjectView credential);
		Task SignUpWithCredentials(CredentialObjectView credential);
	}
}
