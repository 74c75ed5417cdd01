/*
 * Wraps an advert for a list whose rows are either headers or items, with a selection flag on each
 * row.
 */
using System;
namespace VALLAREN.BL.Core
{
	public class MultiItemTemplateFavouriteModel
	{
		public enum MultiItemTemplateFavourite
		{
			HeaderView,
            ItemView
		}

		public bool IsSelected { get; set; }
		public AdvertObjectView Item { get; set; }

        public MultiItemTemplateFavouriteModel.MultiItemTemplateFavourite Type { get; set; }
	}
}
