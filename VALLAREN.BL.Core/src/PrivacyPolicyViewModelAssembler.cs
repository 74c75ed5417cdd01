/*
 * Builds the profile menu of a privacy policy view model from the current job seeker. It loads the
 * local record, fetches it again by email when the identifier is an email, and sets registration,
 * confirmation and social flags. TermsConditionsList is then rebuilt on the main thread. Logout
 * disables notifications, clears the user fields, runs Assembly again and calls Appeared on the
 * favourites, recent searches and search view models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace VALLAREN.BL.Core
{
	public class PrivacyPolicyViewModelAssembler : IPrivacyPolicyViewModelAssembler
	{
		public PrivacyPolicyViewModel ViewModel { get; set; }

		public async Task Assembly()
		{
			var jobseeker = await Utils.JobseekerService.GetJobSeekerLocallyByCountry(Settings.CurrentCountry);
			Utils.JobSeeker = jobseeker;
			// Stays empty when there is no local job seeker, so the email-only entries below are
			// skipped.
			var userId = "";
			if (jobseeker != null)
			{
				userId = string.IsNullOrEmpty(jobseeker.UserId) ? jobseeker.Email : jobseeker.UserId;
				if (Validator.IsEmail(userId))
				{
					// This fetch runs for any email identifier, whatever the confirmation state.
					jobseeker = await Utils.JobseekerService.GetJobSeekerByEmail(Settings.CurrentCountry, userId, true, true);
					Utils.JobSeeker = jobseeker;
				}
				ViewModel.IsRegistered = jobseeker.IsRegistered;
				ViewModel.IsConfirmed = jobseeker.IsConfirmed;
				ViewModel.IsSocialUser = jobseeker.IsConfirmed && string.IsNullOrEmpty(jobseeker.Password);
				ViewModel.IsLayoutModified = true;
			}
			var isRateEnabled = false;
			// The list is cleared first so repeated Assembly calls, such as from Logout, do not
			// duplicate entries. Order: change password, share, contact us, optional rate, terms,
			// then logout for email users.
			MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
			{
				ViewModel.TermsConditionsList.Clear();
				// Change password appears only for a confirmed job seeker who is not a social
				// user.
				if (jobseeker != null && jobseeker.IsConfirmed && !ViewModel.IsSocialUser)
				{
					ViewModel.TermsConditionsList.Add(new PrivacyPolicyObjectView
					{
						TextToShow = ViewModel.TextSource.GetText(PrivacyPolicyViewModel.ProfileItemEnum.ChangePassword.ToString()),
						ImageName = "ic_lock_outline_black",
						Command = ViewModel.ChangePasswordCommand
					});
				}

				ViewModel.TermsConditionsList.Add(new PrivacyPolicyObjectView
				{
					TextToShow = ViewModel.TextSource.GetText(PrivacyPolicyViewModel.ProfileItemEnum.ShareApp.ToString()),
					ImageName = "ic_share_black",
					Command = ViewModel.ShareCommand
				});

				ViewModel.TermsConditionsList.Add(new PrivacyPolicyObjectView
				{
					TextToShow = ViewModel.TextSource.GetText(PrivacyPolicyViewModel.ProfileItemEnum.ContactUs.ToString()),
					ImageName = "ic_feedback",
					Command = ViewModel.ContactUsCommand
				});
				if (isRateEnabled)
				{
					ViewModel.TermsConditionsList.Add(new PrivacyPolicyObjectView
					{
						TextToShow = ViewModel.TextSource.GetText(PrivacyPolicyViewModel.ProfileItemEnum.RateApp.ToString()),
						ImageName = "ic_star_border",
						Command = ViewModel.RateAppCommand
					});
				}

				ViewModel.TermsConditionsList.Add(new PrivacyPolicyObjectView
				{
					TextToShow = ViewModel.TextSource.GetText(PrivacyPolicyViewModel.ProfileItemEnum.ViewTerms.ToString()),
					ImageName = "ic_event_note_black",
					Command = ViewModel.TermsAndConditionsCommand
				});
				if (Validator.IsEmail(userId))
				{
					// Full name is Name and Surname joined by one space.
					ViewModel.NameCompleteText = $"{jobseeker.Name} {jobseeker.Surname}";
					ViewModel.EmailText = jobseeker.Email;
					ViewModel.PhotoURL = jobseeker.PhotoURL;
					ViewModel.TermsConditionsList.Add(new PrivacyPolicyObjectView
					{
						TextToShow = ViewModel.TextSource.GetText(PrivacyPolicyViewModel.ProfileItemEnum.Logout.ToString()),
						ImageName = "ic_exit_to_app_black",
						Command = ViewModel.LogoutCommand
					});
				}
			});
			// Runs right after the main-thread action is queued, without waiting for it, and uses
			// the flags set above. The userId attribute is empty when there was no job seeker.
			if (!ViewModel.IsSocialUser && !ViewModel.IsConfirmed)
			{
				ViewModel.IsLayoutModified = true;
				var eventAttributes = new Dictionary<string, string>
					{
						{ "Email", userId }
					};
				Utils.LocalyticsApi.LogEvent(LocalyticsEnum.AlertNoConfirmation.ToString(), eventAttributes);
			}
		}

		public async Task Logout()
		{
			// Notifications are disabled and awaited before any view state is reset.
			await Utils.NotificationService.DisableNotification(Settings.CurrentCountry);
			ViewModel.IsSocialUser = false;
			ViewModel.IsConfirmed = false;
			ViewModel.IsRegistered = false;
			ViewModel.NameCompleteText = null;
			ViewModel.EmailText = null;
			ViewModel.PhotoURL = null;
			// Fields are cleared before Assembly, so they stay null unless the new pass finds an
			// email user.
			await Assembly();

			// Appeared is called on the view model of each of these three resolved assemblers.
			Mvx.Resolve<IFavouriteAdvertViewModelAssembler>().ViewModel.Appeared();
			Mvx.Resolve<IRecentSearchesViewModelAssembler>().ViewModel.Appeared();
			Mvx.Resolve<ISearchViewModelAssembler>().ViewModel.Appeared();
			// The logged-in flag is cleared only after those calls return.
			Settings.IsLoggedUser = false;
		}
	}
}
