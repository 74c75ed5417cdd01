/*
 * Sends analytics to Localytics on behalf of the core ILocalyticsApi. It covers event tags,
 * customer identity fields, profile attributes, session options and screen views. Every call is
 * queued with Task.Run and returns at once, so callers never wait on the SDK. Calls have no
 * guaranteed ordering, and exceptions inside the tasks are not seen by the caller. The event
 * overloads that take parameters fall back to a plain tag when GetParameters reports the
 * dictionary as null or empty.
 */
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
            // Fire-and-forget: the returned task is discarded, so a failure inside TagEvent goes
            // unobserved.
            Task.Run(() => Localytics.TagEvent(eventName));
        }

        public void LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            // The dictionary is read inside the task, so changes the caller makes after this
            // returns may be what gets sent.
            Task.Run(() =>
            {
                var dictParameters = GetParameters(parameters);
                if (dictParameters == null)
                {
                    // This goes through the public overload, which queues a nested task. For
                    // example, LogEvent("x", new Dictionary<string, string>()) ends in
                    // TagEvent("x") from a second Task.Run.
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
                    // With a null or empty dictionary, only the event name is tagged and the
                    // revenue value is not sent.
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
            // The app version is recorded as the Localytics identifier named AppVersion.
            Task.Run(() => Localytics.SetIdentifier("AppVersion", appVersion));
        }

        public void SetSessionContinueTimeout(int sessionTimeout)
        {
            Task.Run(() =>
            {
                var options = new Dictionary<string, Java.Lang.Object>();
                // Seconds are converted to milliseconds, so 30 becomes 30000, which is then boxed
                // as a Java object. Inputs above 2,147,483 overflow the int multiplication.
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
            // The customer ID is set through the SDK property rather than through a method call.
            Task.Run(() => Localytics.CustomerId = userId);
        }

        public void SetUserLastName(string lastName)
        {
            Task.Run(() => Localytics.SetCustomerLastName(lastName));
        }

        public void SetJobseekerStatement(string what, string where)
        {
            Task.Run(() =>
            {
                // Each non-empty term is added to its set-valued attribute at organization scope.
                // Null or empty terms are skipped, and a single call can add to both sets.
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
                // The tag is matched against full view-model type names; a tag that matches no
                // case sends nothing.
                switch (tag)
                {
                    case "VALLAREN.BL.Core.SearchViewModel":
                        Localytics.TagScreen(LocalyticsEnum.SearchPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.RecentSearchesViewModel":
                        Localytics.TagScreen(LocalyticsEnum.MySearchPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.FavouriteAdvertViewModel":
                        Localytics.TagScreen(LocalyticsEnum.MyJobPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.PrivacyPolicyViewModel":
                        Localytics.TagScreen(LocalyticsEnum.ProfilePageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.AdvertListViewModel":
                        Localytics.TagScreen(LocalyticsEnum.ResultsPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ChoosePasswordViewModel":
                        Localytics.TagScreen(LocalyticsEnum.SetPasswordPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.FilterViewModel":
                        Localytics.TagScreen(LocalyticsEnum.FilterPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.OnBoardingViewModel":
                        Localytics.TagScreen(LocalyticsEnum.OnBoardingPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.OpenAdvertViewModel":
                        Localytics.TagScreen(LocalyticsEnum.AdvertPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.OpenEmailViewModel":
                        Localytics.TagScreen(LocalyticsEnum.OpenEmailPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.TermsAndConditionViewModel":
                        Localytics.TagScreen(LocalyticsEnum.PrivacyPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ConfirmationViewModel":
                        // A true secondViewTag selects the with-password variant of the
                        // confirmation view.
                        Localytics.TagScreen(secondViewTag ? LocalyticsEnum.ConfirmationPageWithPwdView.ToString() : LocalyticsEnum.ConfirmationPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.BaseSignViewModel":
                        // A true secondViewTag tags the sign-in view; false tags the sign-up view.
                        Localytics.TagScreen(secondViewTag ? LocalyticsEnum.SignInPageView.ToString() : LocalyticsEnum.SignUpPageView.ToString());
                        break;
                    case "VALLAREN.BL.Core.ForgotPasswordViewModel":
                        // A true secondViewTag tags the forgot-password view; false tags the
                        // sign-up email verification view.
                        Localytics.TagScreen(secondViewTag ? LocalyticsEnum.ForgotPwdPageView.ToString() : LocalyticsEnum.SignUpVerifyEmailPageView.ToString());
                        break;
                }
            });
        }

        /// <summary>
        /// Returns null for a null or empty dictionary, which sends callers down the plain-tag
        /// path. Otherwise it returns the same instance unchanged, for example a dictionary with
        /// one entry is passed on as is.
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
