/*
 * Names analytics events for sponsored and promoted ad clicks, email and social sign-ups, and
 * notification activation.
 */
namespace VALLAREN.BL.Core
{
	public enum AppsFlyerEnum
	{
		EventClicksSponsored, EventClicksPromoted, SignUpEmail, SignUpSocial , NotificationAttivate
	}
}
