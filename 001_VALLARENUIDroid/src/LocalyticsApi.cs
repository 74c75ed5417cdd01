using VALLAREN.BL.Core;
using BrameFen.Android;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VALLAREN.UI.Droid
{
    public class LocalyticsApi : ILocalyticsApi
    {
        public void LogEvent(string eventName)
        {
            // Every call is queued on the thread pool, so callers return before the event is
            // tagged and ordering between calls is not guaranteed.
            Task.Run(() => Localytics.TagEvent(eventName));
        }

        public void LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            Task.Run(() =>
            {
                // A null or empty dictionary falls back to the plain event overload instead of
                // sending an empty attribute map.
                var dictParameters = GetParameters(parameters);
                if (dictParameters == null)
                {
                    // This nested call queues a further Task, so the event is tagged one hop
                    // later.
                    LogEvent(eventName);
                }
                else
                {
                    Localytics.TagEvent(eventName, dictParameters);
                }
            });
        }

        public void LogEvent(string eventName, Dictionary<string, string> parameters, long revenue)
        {
            Task.Run(() =>
            {
                var dictParameters = GetParameters(parameters);
                if (dictParameters == null)
                {
                    // With no parameters the revenue value is dropped, since the plain overload
                    // carries no revenue.
                    LogEvent(eventName);
                }
                else
                {
                    Localytics.TagEvent(eventName, dictParameters, revenue);
                }
            });
        }

        public void SetAppVersion(string appVersion)
        {
            // Stored as a custom identifier named AppVersion, not as a profile attribute.
            Task.Run(() => Localytics.SetIdentifier("AppVersion", appVersion));
        }

        public void SetSessionContinueTimeout(int sessionTimeout)
        {
            Task.Run(() =>
            {
                var options = new Dictionary<string, Java.Lang.Object>();
                // Input is in seconds and is converted to milliseconds; for example 30 becomes
                // 30000.
                options.Add("session_timeout", sessionTimeout * 1000);
                Localytics.SetOptions(options);
            });
        }

        public void SetUserAttribute(string attributeName, string attributeValue)
        {
            Task.Run(() => Localytics.SetProfileAttribute(attributeName, attributeValue));
        }

        public void SetUserEmail(string email)
        {
            Task.Run(() => Localytics.SetCustomerEmail(email));
        }

        public void SetUserFirstName(string firstName)
        {
            Task.Run(() => Localytics.SetCustomerFirstName(firstName));
        }

        public void SetUserId(string userId)
        {
            // Assignment inside the lambda runs on a pool thread, so a read straight after this
            // call may still see the old id.
            Task.Run(() => Localytics.CustomerId = userId);
        }

        public void SetUserLastName(string lastName)
        {
            Task.Run(() => Localytics.SetCustomerLastName(lastName));
        }

        /// <summary>
        /// Each non-empty term is added to an organization-scoped set, so repeated searches for the
        /// same term are not duplicated.
        /// </summary>
        public void SetJobseekerStatement(string what, string where)
        {
            Task.Run(() =>
            {
                // Null or empty values are skipped independently, so one term may be recorded
                // without the other.
                if (!string.IsNullOrEmpty(what))
                {
                    Localytics.AddProfileAttributesToSet("What_Searches", new[] { what }, Localytics.ProfileScope.Organization);
                }

                if (!string.IsNullOrEmpty(where))
                {
                    Localytics.AddProfileAttributesToSet("Where_Searches", new[] { where }, Localytics.ProfileScope.Organization);
                }
            });
        }

        public void TagScreen(string tag, bool secondViewTag = false)
        {
            Task.Run(() =>
            {
                // Matches the full view-model type name; any tag not listed is silently ignored.
                switch (tag)
                {
                    case "VALLAREN.BL.Core.ViewModels.SearchViewModel":
                        Localytics.TagScreen(LocalyticsEnum.SearchView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.RecentSearchesViewModel":
                        Localytics.TagScreen(LocalyticsEnum.RecentSearchesView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.FavouriteAdvertViewModel":
                        Localytics.TagScreen(LocalyticsEnum.FavouriteAdvertView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.PrivacyPolicyViewModel":
                        Localytics.TagScreen(LocalyticsEnum.PrivacyPolicyView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.AdvertListViewModel":
                        Localytics.TagScreen(LocalyticsEnum.VacanciesListView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.ChoosePasswordViewModel":
                        Localytics.TagScreen(LocalyticsEnum.ResetForgotPasswordView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.FilterViewModel":
                        Localytics.TagScreen(LocalyticsEnum.SearchFilterView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.OnBoardingViewModel":
                        Localytics.TagScreen(LocalyticsEnum.OnboardingPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.OpenAdvertViewModel":
                        Localytics.TagScreen(LocalyticsEnum.VacancyDetailsView.ToString());
                        break;
                    // This view model is tagged with the SaveSearchView screen name.
                    case "VALLAREN.BL.Core.ViewModels.OpenEmailViewModel":
                        Localytics.TagScreen(LocalyticsEnum.SaveSearchView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.TermsAndConditionViewModel":
                        Localytics.TagScreen(LocalyticsEnum.TermsAndConditionView.ToString());
                        break;
                    // For these three view models secondViewTag chooses between two screen names
                    // for the same view model.
                    case "VALLAREN.BL.Core.ViewModels.ConfirmationViewModel":
                        Localytics.TagScreen(secondViewTag ? LocalyticsEnum.AbNormalRegistrationPasscodeView.ToString() : LocalyticsEnum.AbNormalRegistrationStart.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.BaseSignViewModel":
                        Localytics.TagScreen(secondViewTag ? LocalyticsEnum.LoginView.ToString() : LocalyticsEnum.SignUpView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ViewModels.ForgotPasswordViewModel":
                        Localytics.TagScreen(secondViewTag ? LocalyticsEnum.ResetForgotPasswordEmailView.ToString() : LocalyticsEnum.ForgotPasswordEmailView.ToString());
                        break;
                }
            });
        }

        /// <summary>
        /// Normalizes null and empty to null so callers need a single check.
        /// </summary>
        private static IDictionary<string, string> GetParameters(IDictionary<string, string> parameters)
        {
            if (parameters == null || parameters.Count == 0)
            {
                return null;
            }

            return parameters;
        }
    }
}
