/*
 * Two banner ad sources as enum values: Google and Facebook.
 */
namespace VALLAREN.BL.Core
{
	public enum BannerType
	{
		Google, Facebook
	}
}
