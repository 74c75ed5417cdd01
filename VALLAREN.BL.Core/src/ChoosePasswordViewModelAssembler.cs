/*
 * Holds connectivity state for a choose-password view model and handles one password submission.
 * An empty or invalid password logs an error event and publishes a warning. An accepted password
 * goes to the jobseeker service with the view model's Token, a sign message is published, and a
 * screen change may be requested. ViewModel must be set before either method runs, since both read
 * it.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public class ChoosePasswordViewModelAssembler : IChoosePasswordViewModelAssembler
	{
		public ChoosePasswordViewModel ViewModel { get; set; }

		public async Task Assembly()
		{
			var viewModel = ViewModel;
			// IsDisconnected is the inverse of IsConnected(false), so a failed connectivity check
			// shows the disconnected state.
			viewModel.IsDisconnected = !(await Utils.JobseekerService.IsConnected(false));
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
				if (!isValidPassword)
				{
					Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpPwdError.ToString());
					Utils.Messenger.Publish(new ErrorMessage(this, "ShortPwdOLTitle", "ShortPwdOL", ErrorMessage.AlertType.Warning));
				}
				else
				{
					Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpPwdError.ToString());
					Utils.JobseekerService.ChangeJobSeekerPassword(Settings.CurrentCountry, ViewModel.Token, password);
					Utils.Messenger.Publish(new SignSerpMessage(this, true));
					// A screen change is requested only when Token is not an email address; with
					// an email Token the screen stays and only the info message below appears.
					if (!Validator.IsEmail(ViewModel.Token))
					{
						// Screen choice order: close when the search view can be shown, else home
						// on Android, else notifications.
						if (Settings.IsSearchViewShowable)
						{
							ViewModel.CloseCommand.ExecuteAsync();
						}
						else if (Settings.IsAndroid)
						{
							ViewModel.BaseGoToHomeCommand.ExecuteAsync(string.Empty);
						}
						else
						{
							ViewModel.BaseGoToNotificationCommand.ExecuteAsync();
						}
					}

					// The info message is published whether or not a screen change was requested
					// above.
					Utils.Messenger.Publish(new ErrorMessage(this, "ConfirmPwdButton", "ChoosePwdMessageOL", ErrorMessage.AlertType.Info));
				}
			}
		}
	}
}
