/*
 * Base contract for assemblers that save an advert taken from a view.
 */
namespace VALLAREN.BL.Core
{
	public interface IBaseFavouriteAssembler
	{
		void SaveAdvert(AdvertObjectView advertToSave);
	}
}
