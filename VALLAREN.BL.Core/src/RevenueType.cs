/*
 * Two revenue types, Paid and Free; Paid is the default value 0.
 */
namespace VALLAREN.BL.Core
{
	public enum RevenueType
	{
		Paid,
		Free
	}
}
