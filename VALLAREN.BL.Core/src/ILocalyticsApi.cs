/*
 * Declares the analytics event names in LocalyticsEnum and the ILocalyticsApi contract that logs
 * them. Events can carry optional string parameters and a revenue value, and the contract also
 * sets user, session and screen attributes.
 */
using System.Collections.Generic;

namespace VALLAREN.BL.Core
{
	/// <summary>
	/// The members cover page views, button clicks, sign-up and sign-in steps, errors,
	/// connectivity, banner and native-ad events, next-job navigation, and course impressions and
	/// clicks. Members are numbered by position, so inserting one in the middle shifts the numeric
	/// values of all later members.
	/// </summary>
	public enum LocalyticsEnum
	{
		SignUpPageView, Detection, SignUpDetectionEmail, InvalidEmail, SignInUserNotFound, SignUpPwdError,
		ChoosePwdPageView, SignInChoosePwdBtnClick, SignInUpBackBtnClick, GoToCountryFrom, SignInDetectionEmail, CloseBtnClick, SignInPageView, SignInInvalidEmail,
		SignInSetPwdBtnClick, ForgotPwdPageView, ForgotPwdNewPwdPageView, SelectCountryFromIp, OnBoardingSkipBtnClick,
		MySearchPageView, MySearchSingleSearchClick, MySearchSingleSearchDeleteClick, ResultsPageView,
		ResultPageZeroResult, SearchPageView, SearchPageRecentSearchClick, SearchPageSearchBtnClick,
		ResultsPageSponsoredClick, ResultsPageOrganicClick, ResultsPagePromotedClick, ListAdvertsView, NativeAdsClick,
		ErrorOnLoadNativeAds, AdvertSaveBtnClick, AdvertDeleteBtnClick, AdvertDetailPageAdvertShareBtnClick,
		AdvertPageViewFromFavouriteAdvertView, AdvertPageViewFromResultsPageView, MyJobPageAdvertDeleteBtnClick,
		MyJobPageView, PrivacyPageView, EventLogout, EventServiceDown, EventNoConnectivity, EventLowConnectivity, AdvertPageView,
		SetPasswordPageView, ConfirmationPageView, SignUpInvalidEmail, ProfilePageView, LocalyticsInAppDisplayed,
		ErrorOpenAdvert, BannerFBView, BannerFBClick, BannerAdwClick, BannerAdwView, CurrentLocationRequest,
		OpenEmailClick, SignUpBtnProfileClick, SignInBtnProfileClick, ResendEmailClick, AlertNoConfirmation, Employer,
		JobBoard, RateAppClick, Recruiter, ResultPageSearchBtnClick, ContactUsClick,
		ContactUsImpossibleSendEmail, SignUpBtnSocialSerpClick, SignUpBtnEmailSerpClick, SignUpEmailSerpView,
		SignUpSocialSerpView, OpenEmailFromSerpClick, ConfirmationPageSetPwdBtnClick, ConfirmationPageSkipPwdBtnClick,
		ConfirmationPageWithPwdView, OpenAppFromBadge, OpenAppFromBadgeFailure, FireBaseNullReference, BtnSocialOnBoardingClick,
		SignUpVerifyEmailPageView, SignInUpPageView, OpenEmailPageView, SignInUpChangeCountryBtnClick,
		HomePageChangeCountryBtnClick, FilterPageView, NotificationPageView, OnBoardingPageView,
		GoToResultPageFromAdvertPage, AdvertNextJobBtnClickSponsored, AdvertNextJobBtnClickPromoted,
		AdvertNextJobBtnClickOrganic, AdvertNextJobView, ResultPageCompletedAdvertList, MySearchNoSearches,
		OpenEmailSerpView, CoursesImpressions, CoursesClicks
	}

	public interface ILocalyticsApi
	{
		/// <summary>
		/// Logs an event by name only.
		/// </summary>
		void LogEvent(string eventName);

		/// <summary>
		/// Logs an event together with string key/value parameters.
		/// </summary>
		void LogEvent(string eventName, Dictionary<string, string> parameters);

		/// <summary>
		/// Logs an event with parameters and a long revenue amount.
		/// </summary>
		void LogEvent(string eventName, Dictionary<string, string> parameters, long revenue);

		/// <summary>
		/// Records the current search terms, what and where, for the user.
		/// </summary>
		void SetJobseekerStatement(string what, string where);

		/// <summary>
		/// Sets the user identifier that later events are attributed to.
		/// </summary>
		void SetUserId(string userId);

		void SetUserEmail(string email);

		void SetUserFirstName(string firstName);

		void SetUserLastName(string lastName);

		/// <summary>
		/// Sets any named custom attribute as a string.
		/// </summary>
		void SetUserAttribute(string attributeName, string attributeValue);

		void SetAppVersion(string appVersion);

		/// <summary>
		/// Takes the session continuation timeout as an int.
		/// </summary>
		void SetSessionContinueTimeout(int sessionTimeout);

		/// <summary>
		/// Tags the screen of the view model with this full type name; secondViewTag picks the
		/// second screen name of view models that have two.
		/// </summary>
		void TagScreen(string tag, bool secondViewTag = false);
	}
}
