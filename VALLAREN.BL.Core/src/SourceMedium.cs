/*
 * Two source mediums, Notification and None; Notification is the default value 0.
 */
namespace VALLAREN.BL.Core
{
	public enum SourceMedium
	{
		Notification,
		None
	}
}
