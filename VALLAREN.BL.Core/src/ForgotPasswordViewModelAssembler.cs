/*
 * Loads connectivity and confirmation state for a forgot-password view model. For a given email it
 * chooses among an account-exists warning, a confirmation resend and a password-reset email. The
 * view model's IsFromForgotButton changes which branch applies.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public class ForgotPasswordViewModelAssembler : IForgotPasswordViewModelAssembler
	{
		public async Task Assembly()
		{
			ForgotPasswordViewModel viewModel = ViewModel;
			viewModel.IsDisconnected = !(await Utils.JobseekerService.IsConnected(false));
			JobSeeker jobSeeker = await Utils.JobseekerService.GetJobSeekerLocallyByCountry(Settings.CurrentCountry);
			// A null local job seeker leaves IsConfirmed and Utils.JobSeeker unchanged.
			if (jobSeeker != null)
			{
				ViewModel.IsConfirmed = jobSeeker.IsConfirmed;
				Utils.JobSeeker = jobSeeker;
			}
		}

		public ForgotPasswordViewModel ViewModel { get; set; }

		public async Task CheckAndSendPasswordWithEmailForgotten(string email)
		{
			var isEmail = Validator.IsEmail(email);
			if (isEmail)
			{
				JobSeeker js = await Utils.JobseekerService.GetJobSeekerByEmail(Settings.CurrentCountry, email, false, false);
				// No account for the email publishes nothing and does not navigate.
				if (js != null)
				{
					// An account with an empty PostgresId gets the invalid-email warning.
					if (!string.IsNullOrEmpty(js.PostgresId))
					{
						// Branch order matters. Outside the forgot button, a registered account
						// with a password gets the warning, and an unregistered one with a
						// password gets a confirmation resend. Otherwise an unconfirmed account
						// gets a resend and a confirmed one gets a reset email. Example:
						// IsFromForgotButton true and IsConfirmed true leads to the reset email.
						if (js.IsRegistered && !ViewModel.IsFromForgotButton && !string.IsNullOrEmpty(js.Password))
						{
							Utils.Messenger.Publish(new ErrorMessage(this, "AccountExistTitle", "AccountExistText", ErrorMessage.AlertType.Warning));
						}
						else if (!string.IsNullOrEmpty(js.Password) && !ViewModel.IsFromForgotButton)
						{
							Utils.JobseekerService.ResendConfirmationJobSeeker(Settings.CurrentCountry, email);
							ViewModel.BaseGoToOpenEmailCommand.ExecuteAsync("ConfirmEmailTitle");
						}
						else if (!js.IsConfirmed)
						{
							Utils.JobseekerService.ResendConfirmationJobSeeker(Settings.CurrentCountry, email);
							ViewModel.BaseGoToOpenEmailCommand.ExecuteAsync("ConfirmEmailTitle");
						}
						else
						{
							Utils.JobseekerService.SendPasswordWithEmailForgotten(Settings.CurrentCountry, email);
							ViewModel.BaseGoToOpenEmailCommand.ExecuteAsync("VerifyEmailPwdOL");
						}
					}
					else
					{
						Utils.Messenger.Publish(new ErrorMessage(this, "InvalidEmailOL", "ResetPasswordEmailOL", ErrorMessage.AlertType.Warning));
					}
				}
			}
			else
			{
				Utils.Messenger.Publish(new ErrorMessage(this, "InvalidEmailOL", "IncorrectPasswordOLText", ErrorMessage.AlertType.Warning));
			}
		}
	}
}
