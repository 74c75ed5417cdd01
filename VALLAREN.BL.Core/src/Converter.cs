/*
 * Converts search results and course listings into AdvertObjectView items for the lists, builds
 * the tracking strings those items carry, and maps saved-search and autocomplete payloads to their
 * view types. AdvertToObjectView makes one pageview id with BuildPageUUID for the whole batch. For
 * each advert it makes a click-info string with BuildClickInfo, keyed on the advert's position,
 * and appends both to sponsored or promoted URLs. BuildPageUUID pads short ids with RandomString,
 * which draws from one shared static Random. FromUnixTime reads saved timestamps as milliseconds
 * since the epoch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using VALLAREN.BL.Core;
using MvvmCross.Localization;

namespace VALLAREN.BL.Core
{
	public static class Converter
	{
		private const string CLICK_INFO_SEPARATOR = ".";
		private const string CLICK_INFO_CHANNEL = "mobileapp";
		private const string CLICK_INFO_SPONSORED = "1";
		private const string CLICK_INFO_ORGANIC = "0";

		/// <summary>
		/// Maps adverts in list order. The position starts at 0 and rises by one per advert, so the
		/// third advert gets click info ending in ".2". Every item from one call shares the same
		/// pageview UUID.
		/// </summary>
		public static List<AdvertObjectView> AdvertToObjectView(IList<Result> adverts, string postgresId,
			string visitUUID, string page, string apiToken, string userId, string what = "", string where = "",
			bool isPromoted = false, bool isNew = false, string sortBy = "", string radius = "",
			bool isFavourite = false, bool isZeroResult = false)
		{
			var _translator = new MvxLanguageBinder("VALLAREN.BL.Core", "BaseViewModel");
			var result = new List<AdvertObjectView>();
			var position = 0;
			var pageviewUUID = BuildPageUUID(postgresId);
			foreach (var advert in adverts)
			{
				var obj = new AdvertObjectView();

				// When both ids are set, advertId wins over id.
				obj.Id = advert.advertId ?? advert.id;
				obj.Title = advert.title;
				obj.TitleOriginal = advert.title;

				// A null or empty company becomes null, while a null or empty website becomes an
				// empty string.
				obj.Company = string.IsNullOrEmpty(advert.company)
					? null
					: Utils.ToTitleCase(advert.company);

				obj.Website = !string.IsNullOrEmpty(advert.website)
					? Utils.ToTitleCase(advert.website.Replace("www.", ""))
					: "";

				// The publish date must be exactly eight digits in year, month, day order. Any
				// parse failure, including a null value, leaves an empty display date. The month
				// name in the output follows the current culture.
				try
				{
					obj.PublishDate = DateTime.ParseExact(advert.publish_date, "yyyyMMdd",
						System.Globalization.CultureInfo.CurrentCulture).ToString("dd MMM yyyy");
				}
				catch
				{
					obj.PublishDate = "";
				}

				// A single location string takes priority over the locations list. The &nbsp;
				// markers are turned into commas, and only the first three comma-separated parts
				// are kept.
				var locations = advert.location ?? (advert.locations != null ? string.Join(", ", advert.locations) : "");
				obj.Location = !string.IsNullOrEmpty(locations)
					? Utils.ToTitleCase(string.Join(",", locations.Replace("&nbsp;", ", ").Split(',')
						.ToList().Take(3)))
					: "";
				// The expired label is read from the BaseViewModel text resources under the key
				// FavouriteAdExpired.
				obj.ExpiredText = _translator.GetText("FavouriteAdExpired");
				obj.IsFavourite = true;
				// These are exact, case-sensitive matches, so a "PROMOTED" type leaves both
				// IsSponsored and IsOrganic false.
				obj.IsSponsored = "SPONSORED".Equals(advert.advert_type);
				obj.IsOrganic = "ORGANIC".Equals(advert.advert_type);
				obj.PageviewUUID = pageviewUUID;
				obj.VisitUUID = visitUUID;
				obj.PostgresId = postgresId;
				obj.Url = advert.url;
				obj.Type = advert.advert_type;
				obj.ClickInfo = BuildClickInfo(advert.advert_type, page, position.ToString());

				// Tracking parameters are added only for sponsored adverts or for a batch flagged
				// as promoted. They are joined with "&" onto the advert URL as it stands.
				if (obj.IsSponsored || isPromoted)
					obj.Url += "&k=" + obj.ClickInfo + "&uuid=" + pageviewUUID + "&vuuid=" + visitUUID +
					           "&jsuserid="
					           + userId + "&device=mobileapp-" + DeviceInfo.Platform.ToLower() + "&access_token=" +
					           apiToken;

				obj.SearchTerm = string.IsNullOrEmpty(what) ? string.Empty : what;
				obj.SearchWhere = string.IsNullOrEmpty(where) ? string.Empty : where;
				// saved is parsed as milliseconds since the UTC epoch, and long.Parse throws on
				// non-numeric text. A missing value falls back to the local current time.
				obj.SaveDate = advert.saved != null ? FromUnixTime(long.Parse(advert.saved)) : DateTime.Now;
				obj.IsExpired = advert.expired;
				obj.IsPromoted = isPromoted;
				obj.IsNew = isNew;
				obj.IsFavourite = isFavourite;
				obj.IsDirectEmployer = "EMPLOYER".Equals(advert.website_category);
				obj.IsRecruiter = "RECRUITER".Equals(advert.website_category);
				obj.IsJobBoard = "JOBBOARD".Equals(advert.website_category);
				obj.SortBy = sortBy;
				obj.Radius = radius;

				obj.IsZeroResult = isZeroResult;

				position++;

				result.Add(obj);
			}

			return result;
		}

		/// <summary>
		/// Null results or a null course list give an empty list. Highlight span tags are stripped
		/// from each excerpt, which is stored in ClickInfo, and every course URL gets a fixed set
		/// of tracking query parameters.
		/// </summary>
		public static List<AdvertObjectView> CoursesToAdvertDTO(Courses results)
		{
			var coursesAdvertObjectViews = new List<AdvertObjectView>();
			if (results != null && results.courses != null)
			{
				foreach (var course in results.courses)
				{
					var obj = new AdvertObjectView();
					obj.Title = course.title;
					obj.ClickInfo = course.excerpt.Replace("<span class=\"highlight\">", "").Replace("</span>", "");
					obj.Website = "Reed.co.uk";
					obj.Url = $"{course.url}?utm_source=landerex&utm_medium=aggregator" +
					          $"&utm_campaign=courses-mobile-app&extlinksource=landerex";

					obj.IsCourses = true;

					coursesAdvertObjectViews.Add(obj);
				}
			}

			return coursesAdvertObjectViews;
		}

		/// <summary>
		/// Title-cases both what and where; search must not be null.
		/// </summary>
		public static JobSeekerStatement JobSeekerSearchtoJobSeekerStatement(JobSeekerSearch search, string country,
			string userId)
		{
			return new JobSeekerStatement
			{
				Country = country,
				What = Utils.ToTitleCase(search.what),
				Where = Utils.ToTitleCase(search.where),
				Radius = search.radius,
				UserId = userId
			};
		}

		/// <summary>
		/// Builds one view item per geo location, holding its canonical name and keeping the
		/// original order.
		/// </summary>
		public static ObservableCollectionFast<AutoCompleteLocationsObjectView> FromAutoCompleteResultToAutoCompleteDTO(
			AutoCompleteResult autoCompleteResult)
		{
			return new ObservableCollectionFast<AutoCompleteLocationsObjectView>(
				autoCompleteResult.geo_locations
					.Select(arg => new AutoCompleteLocationsObjectView { Location = arg.canonical_name })
					.ToList());
		}

		/// <summary>
		/// Takes the current UTC milliseconds since the epoch and cuts at the first ',' or '.',
		/// because the decimal separator follows the culture. It appends the postgresId digits,
		/// parses the result as a BigInteger, and encodes its bytes as URL-safe Base64 without
		/// padding.
		/// </summary>
		public static string BuildPageUUID(string postgresId)
		{
			string pageviewUUID = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();
			string newPageviewUUID = pageviewUUID;
			int separatorIndex = pageviewUUID.IndexOfAny(new[] { ',', '.' });
			if (separatorIndex >= 0) {
				newPageviewUUID = pageviewUUID.Substring(0, separatorIndex);
			}

			BigInteger uniqueId;
			BigInteger.TryParse(newPageviewUUID + postgresId, out uniqueId);

			var str = Convert.ToBase64String(uniqueId.ToByteArray())
				.TrimEnd(padding)
				.Replace('+', '-')
				.Replace('/', '_');

			// Encodings shorter than 20 characters are left-padded with random characters up to
			// exactly 20; longer ones are returned as they are.
			int length = 20 - str.Length;
			if (length > 0)
			{
				str = RandomString(length) + str;
			}

			return str;
		}

		private static readonly Random random = new Random();
		private static readonly char[] padding = {'='};

		/// <summary>
		/// Each character is picked independently from 62 letters and digits; a length of 0 gives
		/// an empty string.
		/// </summary>
		public static string RandomString(int length)
		{
			const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
			return new string(Enumerable.Repeat(chars, length)
				.Select(s => s[random.Next(s.Length)]).ToArray());
		}

		/// <summary>
		/// Produces "mobileapp.&lt;flag&gt;.&lt;page&gt;.&lt;position&gt;", where the flag is 1 for
		/// SPONSORED or PROMOTED and 0 otherwise. For example, a sponsored advert on page "2" at
		/// position "0" gives "mobileapp.1.2.0".
		/// </summary>
		public static string BuildClickInfo(string advert_type, string page, string position)
		{
			return CLICK_INFO_CHANNEL
			       + CLICK_INFO_SEPARATOR
			       + ("SPONSORED".Equals(advert_type) || "PROMOTED".Equals(advert_type)
				       ? CLICK_INFO_SPONSORED
				       : CLICK_INFO_ORGANIC)
			       + CLICK_INFO_SEPARATOR
			       + page
			       + CLICK_INFO_SEPARATOR
			       + position;
		}

		/// <summary>
		/// Treats the value as milliseconds, not seconds, and returns a DateTime of UTC kind.
		/// </summary>
		public static DateTime FromUnixTime(long unixTime)
		{
			var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			return epoch.AddMilliseconds(Convert.ToDouble(unixTime));
		}
	}
}
