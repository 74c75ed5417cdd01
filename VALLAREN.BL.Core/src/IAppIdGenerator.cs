/*
 * Supplies device and app details such as phone id, version, model, OS, locale and push token, and
 * builds an app id with an optional prefix and suffix. VisitUUID can also be set.
 */
namespace VALLAREN.BL.Core
{
	public interface IAppIdGenerator
	{
		string GenerateAppId(bool usingPhoneId = false, string prefix = null, string suffix = null);
		string PhoneId { get; }
		string AppVersion { get; }
		string PhoneModel { get; }
		string OsVersion { get; }
		string Platform { get; }
		string Locale { get; }
		string DeviceTokenForPush { get; }
		bool IsNotificationDisabled { get; }
		string VisitUUID { get; set; }
	}
}
