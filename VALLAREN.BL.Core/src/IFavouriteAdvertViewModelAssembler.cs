/*
 * Contract that prepares FavouriteAdvertViewModel, with advert saving inherited.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IFavouriteAdvertViewModelAssembler : IBaseFavouriteAssembler
	{
		FavouriteAdvertViewModel ViewModel { get; set; }
		 Task Assembly();
	}
}
