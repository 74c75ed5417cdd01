/*
 * Single-member enum whose only value, JobAlert, is also its default.
 */
namespace VALLAREN.BL.Core
{
	public enum SourceSource
	{
		JobAlert
	}
}
