/*
 * Banner sizes, where each member's integer value matches the number in its name.
 */
namespace VALLAREN.BL.Core
{
	public enum BannerSize
	{
		Banner100 = 100,
		Banner120 = 120,
		Banner300 = 300,
		Banner400 = 400
	}
}
