/*
 * Holds a fixed, in-memory table of the supported countries and answers lookups against it by
 * two-letter code. The constructor fills the collection once, in display order. Every lookup scans
 * that same collection for the first entry whose Code equals the argument exactly, so matching is
 * case-sensitive. An unknown code gives an empty tag, zero revenue or an enabled distance filter.
 * Detecting the user's country is handed to the inherited REST client.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Linq;
using Newtonsoft.Json;
using System.Net.Http;
namespace VALLAREN.BL.Core
{
    public class CountryService : JRBaseRestClient, ICountryService
    {

        /// <summary>
        /// Built once per service instance and never replaced; GetCountries hands out this same
        /// instance, so any item a caller adds or removes changes what the lookups below find.
        /// </summary>
        ObservableCollection<CountryObjectView> countries = new ObservableCollection<CountryObjectView>();
        public CountryService()
        {

            // Each entry carries a code, a display name, an ad unit tag, a number and two flags,
            // and the order of these calls is the order callers see.
            countries.Add(new CountryObjectView("ar", "Argentina", "<ADMOB_AD_UNIT_ID_AR>", 113, true, true));
            countries.Add(new CountryObjectView("au", "Australia", "<ADMOB_AD_UNIT_ID_AU>", 236, false, true));
            countries.Add(new CountryObjectView("be", "België", "<ADMOB_AD_UNIT_ID_BE>", 1255, true, true));
            countries.Add(new CountryObjectView("br", "Brasil", "<ADMOB_AD_UNIT_ID_BR>", 210, true, true));
            countries.Add(new CountryObjectView("ca", "Canada", "<ADMOB_AD_UNIT_ID_CA>", 283, false, true));
            countries.Add(new CountryObjectView("cl", "Chile", "<ADMOB_AD_UNIT_ID_CL>", 115, true, true));
            countries.Add(new CountryObjectView("co", "Colombia", "<ADMOB_AD_UNIT_ID_CO>", 123, true, true));
            countries.Add(new CountryObjectView("de", "Deutschland", "<ADMOB_AD_UNIT_ID_DE>", 2068, true, true));
            countries.Add(new CountryObjectView("ec", "Ecuador", "<ADMOB_AD_UNIT_ID_EC>", 70, true, true));
            countries.Add(new CountryObjectView("ie", "Éire", "<ADMOB_AD_UNIT_ID_IE>", 184, true, false));
            countries.Add(new CountryObjectView("es", "España", "<ADMOB_AD_UNIT_ID_ES>", 129, true, true));
            countries.Add(new CountryObjectView("fr", "France", "<ADMOB_AD_UNIT_ID_FR>", 323, true, true));
            countries.Add(new CountryObjectView("ke", "Kenya", "<ADMOB_AD_UNIT_ID_KE>", 1, true, true));
            countries.Add(new CountryObjectView("in", "India", "<ADMOB_AD_UNIT_ID_IN>", 95, true, true));
			countries.Add(new CountryObjectView("it", "Italia", "<ADMOB_AD_UNIT_ID_IT>", 383, true, true));
			countries.Add(new CountryObjectView("my", "Malaysia", "<ADMOB_AD_UNIT_ID_MY>", 20, true, true));
            countries.Add(new CountryObjectView("mx", "México", "<ADMOB_AD_UNIT_ID_MX>", 91, true, true));
            countries.Add(new CountryObjectView("nl", "Nederland", "<ADMOB_AD_UNIT_ID_NL>", 780, true, true));
            countries.Add(new CountryObjectView("ng", "Nigeria", "<ADMOB_AD_UNIT_ID_NG>", 240, true, true));
            countries.Add(new CountryObjectView("at", "Österreich", "<ADMOB_AD_UNIT_ID_AT>", 1240, true, true));
            countries.Add(new CountryObjectView("pe", "Perú", "<ADMOB_AD_UNIT_ID_PE>", 90, true, true));
            countries.Add(new CountryObjectView("ru", "Россия", "<ADMOB_AD_UNIT_ID_RU>", 188, true, true));
            countries.Add(new CountryObjectView("pt", "Portugal", "<ADMOB_AD_UNIT_ID_PT>", 190, true, true));
            countries.Add(new CountryObjectView("qa", "Qàtar", "<ADMOB_AD_UNIT_ID_QA>", 100, true, true));
            countries.Add(new CountryObjectView("sa", "Saudi Arabia", "<ADMOB_AD_UNIT_ID_SA>", 90, true, true));
            countries.Add(new CountryObjectView("ch", "Schweiz", "<ADMOB_AD_UNIT_ID_CH>", 827, true, true));
            countries.Add(new CountryObjectView("sg", "Singapore", "<ADMOB_AD_UNIT_ID_SG>", 517, false, true));
            countries.Add(new CountryObjectView("za", "South Africa", "<ADMOB_AD_UNIT_ID_ZA>", 167, true, true));
            countries.Add(new CountryObjectView("se", "Sverige", "<ADMOB_AD_UNIT_ID_SE>", 1359, true, true));
            countries.Add(new CountryObjectView("ae", "United Arab Emirates", "<ADMOB_AD_UNIT_ID_AE>", 129, false, true));
            countries.Add(new CountryObjectView("uk", "United Kingdom", "<ADMOB_AD_UNIT_ID_UK>", 835, true, false));
            countries.Add(new CountryObjectView("us", "United States", "<ADMOB_AD_UNIT_ID_US>", 1132, true, false));
        }

        public ObservableCollection<CountryObjectView> GetCountries()
        {
            return countries;
        }

        public string GetCountryTag(string code)
        {
            // Take(1) before FirstOrDefault does not change the result: the first matching entry
            // is returned, or null when no entry has this code, so GetCountryTag("xx") returns an
            // empty string.
            var countryObj = GetCountries().Where(x => x.Code == code).Take(1).FirstOrDefault();
            if (countryObj != null)
            {
                return countryObj.Tag;
            }
            return "";
        }

        public int GetCountryRevenue(string code)
        {
            // Same first-match scan as GetCountryTag; an unknown code such as "xx" yields 0 rather
            // than an error.
            var countryObj = GetCountries().Where(x => x.Code == code).Take(1).FirstOrDefault();
            if (countryObj != null)
            {
                return countryObj.Revenue;
            }
            return 0;
        }

		public bool IsCountryRadiusKM(string code)
		{
			// Unlike the neighbouring lookups this one has no null branch, so the code passed in
			// is expected to be one of the listed codes.
			var obj = GetCountries().Where(x => x.Code == code).Take(1).FirstOrDefault();
			return obj.IsKM;
		}


		public bool IsDistanceFilterEnabled(string code)
        {
            var obj = GetCountries().Where(x => x.Code == code).Take(1).FirstOrDefault();
			// A code not in the table, such as "xx", counts as filter enabled, while a listed code
			// returns its own flag.
			return obj == null || obj.IsDistanceFilterEnabled;
        }

		public async Task<string> GetCountryFromIp()
		{
			// Only forwards to the inherited GetCountryCodeFromIp; the table above is not
			// consulted, so nothing checks that the returned code is one it lists.
			return await GetCountryCodeFromIp();
		}

    }
}
