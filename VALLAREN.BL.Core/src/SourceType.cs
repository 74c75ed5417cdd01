namespace VALLAREN.BL.Core
{
	public enum SourceType
	{
		Community,
		Brand
	}
}
