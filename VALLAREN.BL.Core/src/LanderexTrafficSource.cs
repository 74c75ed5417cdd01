/*
 * Traffic origins from None to Custom; None is the default value 0.
 */
namespace VALLAREN.BL.Core
{
	public enum LanderexTrafficSource
	{
		None,
		Notification,
		Email,
		SEO,
		Localytics,
		Custom
	}
}
