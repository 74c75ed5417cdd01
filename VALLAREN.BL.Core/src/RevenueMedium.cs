/*
 * Two revenue mediums, Cpc and Organic; Cpc is the default value 0.
 */
namespace VALLAREN.BL.Core
{
	public enum RevenueMedium
	{
		Cpc,
		Organic
	}
}
