/*
 * Tests Converter.AdvertToObjectView, which turns search Results into view items. It reads the
 * device values from an IAppIdGenerator and the expired label from an IMvxTextProvider, both taken
 * from the process-wide Mvx IoC, so both are registered before the conversion runs. The asserts
 * cover text tidying, type flags, click info and the tracking parameters appended to the advert
 * URL, and one promoted call.
 */
using System.Collections.Generic;
using System.Globalization;
using MvvmCross.Localization;
using MvvmCross.Platform;
using MvvmCross.Plugins.JsonLocalization;
using VALLAREN.BL.Core;
using Xunit;

namespace VALLAREN.Tests.Core
{
    /// <summary>Registers into the process-wide IoC: tests doing so share this collection.</summary>
    [Collection("Mvx")]
    public class AdvertConversionTests
    {
        /// <summary>
        /// Fixed device values. The URL assert builds its device parameter from DeviceInfo.Platform
        /// and not from this class.
        /// </summary>
        class Device : IAppIdGenerator
        {
            public string GenerateAppId(bool usingPhoneId = false, string prefix = null, string suffix = null) => "";
            public string PhoneId => "p";
            public string AppVersion => "1.0";
            public string PhoneModel => "m";
            public string OsVersion => "9";
            public string Platform => "Android";
            public string Locale => "gb";
            public string DeviceTokenForPush => "";
            public bool IsNotificationDisabled => false;
            public string VisitUUID { get; set; }
        }

        [Fact]
        public void AdvertsGetLabelsFlagsAndTrackingOnSponsoredOrPromotedUrlsOnly()
        {
            // The culture is fixed so the month name in PublishDate is predictable: 20240105 gives
            // 05 Jan 2024.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Mvx.RegisterSingleton<IAppIdGenerator>(new Device());
            var texts = new MvxJsonDictionaryTextProvider();
            // The key is loaded under the namespace and type names the converter looks it up with,
            // so an expired advert's ExpiredText reads "Expired".
            texts.LoadJsonFromText("VALLAREN.BL.Core", "BaseViewModel", "{\"FavouriteAdExpired\":\"Expired\"}");
            Mvx.RegisterSingleton<IMvxTextProvider>(texts);
            var adverts = new List<Result>
            {
                new Result { advertId = "7", id = "1", title = "Nurse", company = "ACME care", website = "www.jobs.example", url = "http://x/a?id=7",
                    location = "leeds&nbsp;west yorkshire&nbsp;england&nbsp;uk", advert_type = "SPONSORED", website_category = "EMPLOYER", publish_date = "20240105", expired = true },
                new Result { id = "8", url = "http://x/b", locations = new[] { "york" }, advert_type = "ORGANIC", website_category = "JOBBOARD", publish_date = "bad" },
            };

            // The first call converts both adverts. Its fourth argument, "2", appears as the
            // middle number of each ClickInfo.
            var items = Converter.AdvertToObjectView(adverts, "42", "v1", "2", "tok", "u1", "nurse", "leeds");
            // Only the organic advert is converted, with "1" in place of "2" and isPromoted set,
            // so its click info becomes mobileapp.0.1.0.
            var promoted = Converter.AdvertToObjectView(adverts.GetRange(1, 1), "42", "v1", "1", "tok", "u1", isPromoted: true);

            var sponsored = items[0];
            Assert.Equal(("7", "Acme Care", "Jobs.example", "Leeds, West Yorkshire, England", "05 Jan 2024"), (sponsored.Id, sponsored.Company, sponsored.Website, sponsored.Location, sponsored.PublishDate));
            Assert.Equal("Expired", sponsored.ExpiredText);
            Assert.True(sponsored.IsSponsored && sponsored.IsDirectEmployer && sponsored.IsExpired && !sponsored.IsFavourite);
            // The asserted values fit mobileapp.<1 if sponsored, else 0>.<fourth argument>.<row
            // index>: the sponsored row 0 gives 1.2.0 and the organic row 1 gives 0.2.1.
            Assert.Equal("mobileapp.1.2.0", sponsored.ClickInfo);
            // The tracking parameters are appended in a fixed order: k, uuid, vuuid, jsuserid,
            // device, access_token.
            Assert.Equal("http://x/a?id=7&k=mobileapp.1.2.0&uuid=" + sponsored.PageviewUUID + "&vuuid=v1&jsuserid=u1&device=mobileapp-" + DeviceInfo.Platform.ToLower() + "&access_token=tok", sponsored.Url);
            // An unparsable publish_date gives an empty date, and the location comes from the
            // locations array when location is unset.
            Assert.Equal(("8", "York", "", "mobileapp.0.2.1", "http://x/b"), (items[1].Id, items[1].Location, items[1].PublishDate, items[1].ClickInfo, items[1].Url));
            // Items from one call share one PageviewUUID.
            Assert.True(items[1].IsOrganic && items[1].IsJobBoard && items[0].PageviewUUID == items[1].PageviewUUID);
            Assert.StartsWith("http://x/b&k=mobileapp.0.1.0&uuid=", promoted[0].Url);
            Assert.True(promoted[0].IsPromoted);
        }
    }
}
