/*
 * Runs the sign-up and sign-in flows behind a sign view model: it validates email and password
 * input, calls the job seeker service, logs analytics events, and then moves the view model on or
 * publishes an error message. The three social entry points share one private flow keyed by a
 * provider string, while email sign-up and sign-in each run their own chain of checks. All of them
 * read and write the shared static Settings flags, and their results go out through
 * Utils.Messenger. ViewModel must be set before any member is used, because every path reads from
 * it.
 */
namespace VALLAREN.BL.Core
{
    using VALLAREN.BL.Core.Helpers.Interfaces;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Holds no state of its own beyond ViewModel, so each call works only from its arguments, the
    /// ViewModel it points at and the static Settings.
    /// </summary>
    public class BaseSignViewModelAssembler : IBaseSignViewModelAssembler
    {
        public BaseSignViewModel ViewModel { get; set; }
        /// <summary>
        /// Prefix for analytics event names, built from the runtime type name. For this class the
        /// name "BaseSignViewModelAssembler" becomes "SignUp" or "SignIn"; a subclass such as
        /// "XBaseSignViewModelAssembler" would become "XSignUp" or "XSignIn".
        /// </summary>
        public string Name
        {
            get
            {
                if (ViewModel.IsSignUp)
                    return this.GetType().Name.Replace("BaseSignViewModelAssembler", "SignUp");

                return this.GetType().Name.Replace("BaseSignViewModelAssembler", "SignIn");
            }
        }

        /// <summary>
        /// Prepares the view model: it marks it disconnected when the service reports no
        /// connection. It then stores the name of the first selected country, or null when no entry
        /// is selected.
        /// </summary>
        public async Task Assembly()
        {
            ViewModel.IsDisconnected = !await Utils.JobseekerService.IsConnected();
            Settings.CurrentCountryName = ViewModel.CountryList.FirstOrDefault(x => x.Selected)?.Name;
        }

        /// <summary>
        /// Does nothing when signupObject is null. Otherwise the lowercased PageViewName chooses
        /// the analytics event: a name containing "signup" or "signin" counts as onboarding, and
        /// any other page counts as a SERP click, which also sets IsFromSerp for the shared flow.
        /// </summary>
        public async Task SignUpWithFacebook(SignUpObjectView signupObject)
        {
            if (signupObject != null)
            {
                var IsFromSerp = false;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("Type", "Facebook");
                if (ViewModel.PageViewName.ToLower().Contains(@"signup") || ViewModel.PageViewName.ToLower().Contains("signin"))
                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.BtnSocialOnBoardingClick.ToString(), dictionary);
                else
                {
                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpBtnSocialSerpClick.ToString(), dictionary);
                    IsFromSerp = true;
                }

                await this.SignUp(signupObject, "facebook",IsFromSerp);
            }
        }

        /// <summary>
        /// Same flow as the Facebook entry point, with "Google" as the event type and "google" as
        /// the source.
        /// </summary>
        public async Task SignUpWithGoogle(SignUpObjectView signupObject)
        {
            if (signupObject != null)
            {
                var IsFromSerp = false;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("Type", "Google");
                if (ViewModel.PageViewName.ToLower().Contains("signup") || ViewModel.PageViewName.ToLower().Contains("signin"))
                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.BtnSocialOnBoardingClick.ToString(), dictionary);
                else
                {
                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpBtnSocialSerpClick.ToString(), dictionary);                    
                    IsFromSerp = true;
                }

                await this.SignUp(signupObject, "google",IsFromSerp);
            }
        }

        /// <summary>
        /// Same flow as the Facebook entry point, with "Linkedin" as the event type and "linkedin"
        /// as the source.
        /// </summary>
        public async Task SignUpWithLinkedin(SignUpObjectView signupObject)
        {
            if (signupObject != null)
            {
                var IsFromSerp = false;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("Type", "Linkedin");
                if (ViewModel.PageViewName.ToLower().Contains("signup") || ViewModel.PageViewName.ToLower().Contains("signin"))
                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.BtnSocialOnBoardingClick.ToString(), dictionary);
                else
                {
                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpBtnSocialSerpClick.ToString(), dictionary);
                    IsFromSerp = true;
                }

                await this.SignUp(signupObject, "linkedin",IsFromSerp);
            }
        }

        /// <summary>
        /// Shared social flow: it checks the email, looks the account up with an empty password,
        /// and then either signs in an existing user or marks a new one for subscription. It merges
        /// the account, tracks completion and navigates unless the call came from a SERP page.
        /// </summary>
        private async Task SignUp(SignUpObjectView signupObject, string source, bool IsFromSerp = false)
        {
            // A social profile with no email stops here. The event name is Name plus the
            // InvalidEmail enum name, for example "SignUpInvalidEmail".
            if (string.IsNullOrEmpty(signupObject.Email))
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("Email", signupObject.Email);
                Utils.LocalyticsApi.LogEvent(string.Concat(Name, LocalyticsEnum.InvalidEmail), dictionary);
                Utils.Messenger.Publish(new ErrorMessage(this, "InvalidEmailOL", "IncorrectPasswordOLText", ErrorMessage.AlertType.Warning));
            }
            else
            {
                string emailToSignUp = signupObject.Email.ToLower().Replace(" ", "");
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("Email", emailToSignUp);

                JobSeeker user = new JobSeeker
                {
                    Email = emailToSignUp,
                    Name = signupObject.Name,
                    Surname = signupObject.Surname,
                    PhotoURL = signupObject.PhotoUrl
                };

                if (Validator.IsEmail(user.Email))
                {
                    Mvx.Resolve<BL.Core.Helpers.Interfaces.IProgressLoader>().Show();

                    // A lookup by email with an empty password. Only a result carrying a
                    // PostgresId counts as an existing account.
                    JobSeeker result = await Utils.JobseekerService.SignInWithCredential(Settings.CurrentCountry, user.Email, "", false);

                    bool subscribeUser = false;
                    if (result != null && !string.IsNullOrEmpty(result.PostgresId))
                    {
                        // The event name joins the literal, the enum name and the source, so a
                        // Facebook login by a known user logs "SignInDetectionfacebook".
                        Utils.LocalyticsApi.LogEvent("SignIn" + LocalyticsEnum.Detection.ToString() + source, dictionary);

                        // Confirms on the server without awaiting and sets the local flag right
                        // away, so Utils.JobSeeker holds a confirmed user.
                        if (!result.IsConfirmed)
                        {
                            Utils.JobseekerService.ConfirmJobSeeker(Settings.CurrentCountry, "", result);
                            result.IsConfirmed = true;
                        }

                        Utils.JobSeeker = result;
                    }
                    else
                    {
                        Utils.LocalyticsApi.LogEvent(@"SignUp" + LocalyticsEnum.Detection.ToString() + source, dictionary);
                        // Unknown emails get subscribed during the merge below, rather than
                        // through a separate sign-up call.
                        subscribeUser = true;
                    }

                    // Runs for both existing and new users. The subscribeUser flag is the only
                    // thing that tells the two apart here.
                    await Utils.JobseekerService.MergeJobSeekerUserByEmail(Settings.CurrentCountry, user, "", source, subscribeUser);

                    Mvx.GetSingleton<IAppsFlyerService>().TrackEvent(AppsFlyerEnum.SignUpSocial.ToString());
                    Mvx.GetSingleton<IFirebaseService>().TrackEvent("Completed_Registration");

                    Settings.IsCountryViewShowable = false;
                    // SERP-originated calls skip all navigation. They rely only on the
                    // SignSerpMessage published below.
                    if (!IsFromSerp)
                    {
                        // On iOS the logged-in flag is set before navigating. A pending search
                        // view gets a forced close, and otherwise the user goes to notifications.
                        if (Settings.IsIOS)
                        {
                            Settings.IsLoggedUser = true;
                            if (Settings.IsSearchViewShowable)
                            {
                                ViewModel.DoForcedClose();
                            }
                            else
                            {
                                ViewModel.BaseGoToNotificationCommand.ExecuteAsync(null);
                                ViewModel.IsLoginSucessfull = true;
                            }
                        }
                        else
                        {
                            // Inside this branch IsFromSerp is false, so the home navigation is
                            // the branch that runs.
                            if (IsFromSerp)
                            {
                                ViewModel.CloseCommand.ExecuteAsync(null);
                            }
                            else
                            {
                                ViewModel.BaseGoToHomeCommand.ExecuteAsync(string.Empty);
                                ViewModel.IsLoginSucessfull = true;
                                //User is logged
                                Settings.IsLoggedUser = true;
                            }
                        }
                    }

                    // Published on every valid-email outcome, including SERP calls, with true as
                    // its flag.
                    Utils.Messenger.Publish(new SignSerpMessage(this, true));
                }
                else
                {
                    Utils.LocalyticsApi.LogEvent(Name + LocalyticsEnum.InvalidEmail.ToString(), dictionary);
                    Utils.Messenger.Publish(new ErrorMessage(this, "InvalidEmailOL", "IncorrectPasswordOLText", ErrorMessage.AlertType.Warning));
                }
            }
        }

        /// <summary>
        /// Copies the email and password into a new CredentialObjectView and passes it to the
        /// public SignUp. A null credential throws here.
        /// </summary>
        public async Task SignUpWithCredentials(CredentialObjectView credential)
        {
            await this.SignUp(new CredentialObjectView(credential.Email, credential.Password));
        }

        /// <summary>
        /// Email sign-up. The checks run in order: email format, then a non-empty password, then
        /// password rules, and each failure publishes its own warning. Unlike SignIn, the email is
        /// not lowercased or stripped of spaces.
        /// </summary>
        public async Task SignUp(CredentialObjectView credential)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("Email", credential.Email);

            if (Validator.IsEmail(credential.Email))
            {
                if (!string.IsNullOrEmpty(credential.Password))
                {
                    if (Validator.IsValidPassword(credential.Password))
                    {
                        // Empty strings take the two middle arguments. A null result ends the
                        // method with no message and no analytics event.
                        JobSeeker result = await Utils.JobseekerService.SubscribeJobSeekerByCountry(Settings.CurrentCountry, "", "", new JobSeeker { Email = credential.Email, Password = credential.Password });
                        if (result != null)
                        {
                            // Only a PostgresId that parses to a positive number counts as a new
                            // account; a non-numeric id makes Convert.ToInt64 throw. A missing or
                            // non-positive id is reported as an existing account.
                            if (!string.IsNullOrEmpty(result.PostgresId) && Convert.ToInt64(result.PostgresId) > 0)
                            {
                                Mvx.GetSingleton<IAppsFlyerService>().TrackEvent(AppsFlyerEnum.SignUpEmail.ToString());
                                Mvx.GetSingleton<IFirebaseService>().TrackEvent("Completed_Registration");

                                Settings.IsCountryViewShowable = false;
                                Settings.IsLoggedUser = true;

                                // The command is started without awaiting, so SignSerpMessage is
                                // published while navigation to the confirm-email screen may still
                                // be running. The false flag sets this path apart from the social
                                // and sign-in paths.
                                ViewModel.BaseGoToOpenEmailCommand.ExecuteAsync("ConfirmEmailTitle");
                                Utils.Messenger.Publish(new SignSerpMessage(this, false));
                            }
                            else
                                Utils.Messenger.Publish(new ErrorMessage(this, "AccountExistTitle", "AccountExistText", ErrorMessage.AlertType.Warning));

                            // Logged for any non-null result, whether the account was created or
                            // already existed.
                            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpDetectionEmail.ToString(), dict);
                        }
                    }
                    else
                    {
                        Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpPwdError.ToString());
                        Utils.Messenger.Publish(new ErrorMessage(this, "ShortPwdOLTitle", "ShortPwdOL", ErrorMessage.AlertType.Warning));
                    }
                }
                else
                {
                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpPwdError.ToString());
                    Utils.Messenger.Publish(new ErrorMessage(this, "NoPassword", "NoPasswordText", ErrorMessage.AlertType.Warning));
                }
            }
            else
            {
                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpInvalidEmail.ToString(), dict);
                Utils.Messenger.Publish(new ErrorMessage(this, "InvalidEmailOL", "IncorrectPasswordOLText", ErrorMessage.AlertType.Warning));
            }
        }

        /// <summary>
        /// Email sign-in. It normalizes the email the same way as the social flow, then runs the
        /// same validation chain as SignUp before calling the service with the real password. A
        /// null Email throws at the normalization step.
        /// </summary>
        public async Task SignIn(CredentialObjectView credential)
        {
            string emailToSignIn = credential.Email.ToLower().Replace(" ", "");

            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("Email", emailToSignIn);

            if (Validator.IsEmail(emailToSignIn))
            {
                if (!string.IsNullOrEmpty(credential.Password))
                {
                    if (Validator.IsValidPassword(credential.Password))
                    {
                        JobSeeker result = await Utils.JobseekerService.SignInWithCredential(Settings.CurrentCountry, emailToSignIn, credential.Password, true);

                        // On a failed credential check, a second lookup by email decides which
                        // message to show. A null lookup result ends the method silently.
                        if (result == null || string.IsNullOrEmpty(result.PostgresId))
                        {
                            result = await Utils.JobseekerService.GetJobSeekerByEmail(Settings.CurrentCountry, emailToSignIn, false, false);
                            if (result != null)
                            {
                                if (string.IsNullOrEmpty(result.PostgresId))
                                {
                                    Utils.Messenger.Publish(new ErrorMessage(this, "JobseekerNotFoundTitle", "JobseekerNotFoundText", ErrorMessage.AlertType.Warning));
                                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignInUserNotFound.ToString(), dictionary);
                                }
                                else if (string.IsNullOrEmpty(result.Password))
                                {
                                    Dictionary<string, IMvxAsyncCommand> dict = new Dictionary<string, IMvxAsyncCommand>();
                                    dict.Add(ViewModel.TextSource.GetText("CloseTerms"), null);
                                    dict.Add(ViewModel.TextSource.GetText("NoPassword"), new MvxAsyncCommand(async () =>
                                            {
                                                ViewModel.BaseGoToVerifyEmailCommand.ExecuteAsync(result.Email);
                                            }));
                                    Utils.Messenger.Publish(new AlertMessageWithActions(this, "ChoosePasswordTitle", "SetPasswordOL", dict, ErrorMessage.AlertType.Warning));
                                }
                                else
                                {
                                    // An account with a stored password reached this point, so the
                                    // password given did not match.
                                    Utils.Messenger.Publish(new ErrorMessage(this, "IncorrectPasswordOLTitle", "IncorrectPasswordOLText", ErrorMessage.AlertType.Warning));
                                }
                            }
                        }
                        else
                        {
                            // An unconfirmed account is sent to the confirmation-message login
                            // screen, and no logged-in flags are set.
                            if (!result.IsConfirmed)
                            {
                                this.ViewModel.LaunchLoginWithConfirmMessageEmailCommand.ExecuteAsync(result.Email);
                            }
                            else
                            {
                                // Merges with only the email, an empty source and no subscription,
                                // unlike the social flow.
                                await Utils.JobseekerService.MergeJobSeekerUserByEmail(Settings.CurrentCountry, new JobSeeker { Email = emailToSignIn }, "", "", false);

                                Settings.IsCountryViewShowable = false;
                                Settings.IsLoggedUser = true;

                                // A pending search view takes priority over platform navigation.
                                // Otherwise Android goes home and any other platform goes to
                                // notifications.
                                if (Settings.IsSearchViewShowable)
                                {
                                    ViewModel.DoForcedClose();
                                }
                                else
                                {
                                    if (Settings.IsAndroid)
                                        ViewModel.BaseGoToHomeCommand.ExecuteAsync(string.Empty);
                                    else
                                        ViewModel.BaseGoToNotificationCommand.ExecuteAsync(null);
                                }

                                Utils.Messenger.Publish(new SignSerpMessage(this, true));
                                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignInDetectionEmail.ToString(), dictionary);
                            }
                        }
                    }
                    else
                    {
                        // Password-rule failures here log the same SignUpPwdError event as
                        // sign-up, though the method signs in.
                        Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpPwdError.ToString());
                        Utils.Messenger.Publish(new ErrorMessage(this, "ShortPwdOLTitle", "ShortPwdOL", ErrorMessage.AlertType.Warning));
                    }

                }
                else
                {
                    Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignUpPwdError.ToString());
                    Utils.Messenger.Publish(new ErrorMessage(this, "NoPassword", "NoPasswordText", ErrorMessage.AlertType.Warning));
                }
            }
            else
            {
                // Only an invalid email uses the sign-in specific event name; the password
                // failures share the sign-up names.
                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SignInInvalidEmail.ToString(), dictionary);
                Utils.Messenger.Publish(new ErrorMessage(this, "InvalidEmailOL", "IncorrectPasswordOLText", ErrorMessage.AlertType.Warning));
            }
        }
    }
}
