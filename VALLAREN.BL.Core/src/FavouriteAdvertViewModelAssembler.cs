/*
 * Keeps favourite adverts in a private list and mirrors it into two view model shapes. One is a
 * list grouped by the formatted save day. The other, on Android only, is a flat list where each
 * day has a header row followed by its item rows. Assembly loads the list from the favourite
 * service when connected and empties the view otherwise. SaveAdvert then adds or removes one
 * advert in the local list without calling the service. View model list updates are queued through
 * MvxMainThreadDispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform.Core;

namespace VALLAREN.BL.Core
{
	public class FavouriteAdvertViewModelAssembler : IFavouriteAdvertViewModelAssembler, IBaseFavouriteAssembler
	{
		public FavouriteAdvertViewModel ViewModel { get; set; }
		/// <summary>
		/// Source for both view model lists; replaced by Assembly and edited in place by
		/// SaveAdvert.
		/// </summary>
		private List<AdvertObjectView> advertObjectViewList = new List<AdvertObjectView>();

		public async Task Assembly()
		{
			var connected = await Utils.FavouriteService.IsConnected(false);
			if (connected)
			{
				ViewModel.IsDisconnected = false;
				advertObjectViewList = await Utils.FavouriteService.GetAllFavouriteAdverts(Settings.CurrentCountry);

				MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
				{
					// Grouping key is the save date as "dd MMMM yyyy", so adverts saved on the
					// same calendar day share a group; the month name follows the current culture.
					ViewModel.FavouriteAdvertListGrouped = advertObjectViewList.Count > 0
						? advertObjectViewList.GroupBy(l => l.SaveDate.ToString("dd MMMM yyyy")).ToList()
						: new List<IGrouping<string, AdvertObjectView>>();
				});

				if (Settings.IsAndroid)
				{
					MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() => { ViewModel.FavouriteAdvertList.Clear(); });
					// Both lists come from the same GroupBy over the same list, so index i of
					// dates matches index i of favouriteListElements.
					var dates = advertObjectViewList.GroupBy(l => l.SaveDate.Date).Select(group => group.Key).ToList();
					var favouriteListElements = advertObjectViewList.GroupBy(l => l.SaveDate.Date).Select(group => group.ToList()).ToList();
					// Every queued action shares this captured i and advances it itself, so the
					// pairing depends on the actions running in queue order. Example: two days
					// queue two actions; the first adds header 0 and its items and sets i to 1,
					// the second adds header 1 and its items.
					var i = 0;
					foreach (var header in dates)
					{
						MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
						{
							ViewModel.FavouriteAdvertList.Add(new MultiItemTemplateFavouriteModel
							{
								Item = new AdvertObjectView { SaveDate = header },
								Type = MultiItemTemplateFavouriteModel.MultiItemTemplateFavourite.HeaderView
							});
							ViewModel.FavouriteAdvertList.AddRange(
								favouriteListElements[i].Select(x => new MultiItemTemplateFavouriteModel
								{
									Item = x,
									Type = MultiItemTemplateFavouriteModel.MultiItemTemplateFavourite.ItemView
								}).ToList());
							i++;
						});
					}

					// True as soon as at least one day group exists.
					if (dates.Count() > 0)
					{
						ViewModel.IsFavouritesExist = true;
					}
					else
					{
						ViewModel.IsFavouritesExist = false;
					}
				}

				var js = await Utils.FavouriteService.GetJobSeekerLocallyByCountry(Settings.CurrentCountry);
				Utils.JobSeeker = js;
				// Confirmed here means only that the stored job seeker has a non-empty email.
				ViewModel.IsConfirmed = !string.IsNullOrEmpty(js.Email);
			}
			else
			{
				ViewModel.IsDisconnected = true;
				ViewModel.FavouriteAdvertListGrouped = new List<IGrouping<string, AdvertObjectView>>();
				MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
				{
					ViewModel.FavouriteAdvertList.Clear();
					ViewModel.IsFavouritesExist = false;
				});
			}
		}

		public void SaveAdvert(AdvertObjectView advertToSave)
		{
			if (ViewModel != null)
			{
				// The caller's IsFavourite flag decides between adding and removing.
				if (advertToSave.IsFavourite)
				{
					// Stamped with the current time so the advert joins today's group.
					advertToSave.SaveDate = DateTime.Now;
					advertObjectViewList.Add(advertToSave);
					MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
					{
						ViewModel.FavouriteAdvertListGrouped = advertObjectViewList.GroupBy(l => l.SaveDate.ToString("dd MMMM yyyy")).ToList();
						// Only an item row is appended to the flat list here; header rows are
						// rebuilt only on removal or the next Assembly.
						ViewModel.FavouriteAdvertList.Add(new MultiItemTemplateFavouriteModel
						{
							Item = advertToSave,
							Type = MultiItemTemplateFavouriteModel.MultiItemTemplateFavourite.ItemView
						});
					});
				}
				else
				{
					// Matched by Id; with no match FirstOrDefault gives null, and List.Remove
					// finds nothing and leaves the list as it was.
					var advertToRemove = advertObjectViewList.FirstOrDefault(a => a.Id == advertToSave.Id);
					advertObjectViewList.Remove(advertToRemove);
					MvxMainThreadDispatcher.Instance.RequestMainThreadAction(
						() => { ViewModel.FavouriteAdvertListGrouped = advertObjectViewList.GroupBy(l => l.SaveDate.ToString("dd MMMM yyyy")).ToList(); });
					// On Android the flat list is cleared and rebuilt by the same
					// header-plus-items scheme as Assembly.
					if (Settings.IsAndroid)
					{
						var dates = advertObjectViewList.GroupBy(l => l.SaveDate.Date).Select(group => group.Key).ToList();
						var favouriteListElements = advertObjectViewList.GroupBy(l => l.SaveDate.Date).Select(group => group.ToList()).ToList();
						var i = 0;
						MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() => { ViewModel.FavouriteAdvertList.Clear(); });
						foreach (var header in dates)
						{
							MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
							{
								ViewModel.FavouriteAdvertList.Add(new MultiItemTemplateFavouriteModel
								{
									Item = new AdvertObjectView { SaveDate = header },
									Type = MultiItemTemplateFavouriteModel.MultiItemTemplateFavourite.HeaderView
								});
								ViewModel.FavouriteAdvertList.AddRange(favouriteListElements[i].Select(x => new MultiItemTemplateFavouriteModel
								{
									Item = x,
									Type = MultiItemTemplateFavouriteModel.MultiItemTemplateFavourite.ItemView
								}).ToList());
								i++;
							});
						}

						// This branch only clears the flag when no adverts remain; it never sets
						// it to true.
						if (favouriteListElements.Count() == 0)
						{
							ViewModel.IsFavouritesExist = false;
						}
					}
				}
			}
		}
	}
}
