/*
 * Two orderings as enum values: relevance and publish date.
 */
namespace VALLAREN.BL.Core
{
	public enum Filters
	{
		RELEVANCE, PUBLISH_DATE
	}
}
