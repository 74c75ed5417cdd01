/*
 * Loads the locally stored job seeker and, while it is unconfirmed, fetches it again by email. It
 * then sets the confirmation and social-user flags and logs the matching screen. ChoosePassword
 * sets a password for the email that Assembly stored, so Assembly must run first. Before that,
 * _email is empty, fails the email check, and every non-empty password gets the short-password
 * warning.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public class ConfirmationViewModelAssembler : IConfirmationViewModelAssembler
	{
		public ConfirmationViewModel ViewModel { get; set; }
		/// <summary>
		/// Set by Assembly and read by ChoosePassword as the account to set the password on.
		/// </summary>
		private string _email = "";

		public async Task Assembly()
		{
			var viewModel = ViewModel;
			viewModel.IsDisconnected = !(await Utils.JobseekerService.IsConnected(false));
			var jobSeeker = await Utils.JobseekerService.GetJobSeekerLocallyByCountry(Settings.CurrentCountry);
			// UserId wins when present; with an empty UserId the Email is used instead.
			_email = string.IsNullOrEmpty(jobSeeker.UserId) ? jobSeeker.Email : jobSeeker.UserId;
			Utils.JobSeeker = jobSeeker;
			// Only an unconfirmed user with an email identifier is fetched from the service again,
			// so a confirmation made since the local copy was saved is picked up.
			if (Validator.IsEmail(_email) && !jobSeeker.IsConfirmed)
			{
				jobSeeker = await Utils.JobseekerService.GetJobSeekerByEmail(Settings.CurrentCountry, _email, true, true);
				Utils.JobSeeker = jobSeeker;
			}
			ViewModel.IsConfirmed = jobSeeker.IsConfirmed;
			// Social user here means confirmed with an empty stored password; such users are
			// logged on the with-password confirmation screen.
			ViewModel.IsSocialUser = jobSeeker.IsConfirmed && string.IsNullOrEmpty(jobSeeker.Password);
			if (ViewModel.IsSocialUser)
			{
				ViewModel.LocalyticsLogScreen(LocalyticsEnum.ConfirmationPageWithPwdView.ToString());
			}
			else
			{
				ViewModel.LocalyticsLogScreen(LocalyticsEnum.ConfirmationPageView.ToString());
			}
		}

		public async Task ChoosePassword(string password)
		{
			Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignInChoosePwdBtnClick.ToString());
			if (string.IsNullOrEmpty(password))
			{
				Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpPwdError.ToString());
				Utils.Messenger.Publish(new ErrorMessage(this, "NoPassword", "NoPasswordText", ErrorMessage.AlertType.Warning));
			}
			else
			{
				var isValidPassword = Validator.IsValidPassword(password);
				var isValidEmail = Validator.IsEmail(_email);
				// An invalid stored email gets the same short-password warning as an invalid
				// password.
				if (!isValidPassword || !isValidEmail)
				{
					Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpPwdError.ToString());
					Utils.Messenger.Publish(new ErrorMessage(this, "ShortPwdOLTitle", "ShortPwdOL", ErrorMessage.AlertType.Warning));
				}
				else
				{
					Utils.LocalyticsApi.LogEvent(LocalyticsEnum.ConfirmationPageSetPwdBtnClick.ToString());
					Utils.JobseekerService.SetJobSeekerPassword(Settings.CurrentCountry, _email, password);
					Utils.Messenger.Publish(new SignSerpMessage(this, true));
					// iOS and the search-view case both force-close the view; every other case
					// requests the home screen.
					if (Settings.IsIOS)
					{
						ViewModel.DoForcedClose();
					}
					else if (Settings.IsSearchViewShowable)
					{
						ViewModel.DoForcedClose();
					}
					else
					{
						ViewModel.BaseGoToHomeCommand.ExecuteAsync(null);
					}
				}
			}
		}
	}
}
