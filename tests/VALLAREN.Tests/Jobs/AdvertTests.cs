/*
 * Covers adverts opened in the in-app page and saved adverts that have expired, for accounts
 * confirmed through their mailed link. Confirmed builds the phone with or without a Custom Tabs
 * browser; without one the advert opens in the app's WebView, where share and favourite are menu
 * actions. The expiry test saves the advert through the portal API with its own signed token, so
 * the phone only sees the save when it reads the saved tab.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Xunit;

namespace VALLAREN.Tests.Jobs
{
    // Adverts opened in the app's own page, and saved adverts that have expired, for a confirmed account.
    public class AdvertTests : IClassFixture<Server>
    {
        readonly Server server;
        public AdvertTests(Server server) { this.server = server; }

        // A phone on which the account is confirmed by its link, back on the home screen.
        Phone Confirmed(string link, bool customTabs = true)
        {
            // The third argument says whether the phone offers a Custom Tabs browser; false makes
            // adverts open in the app's WebView.
            var phone = new Phone(server, null, customTabs);
            phone.Do("tap onboarding_skip");
            phone.Do("open " + link);
            phone.Do("back");
            return phone;
        }

        [Fact]
        public void WithoutACustomTabsBrowserAdvertsOpenInTheAppWhereTheyAreSharedSavedAndUnsaved()
        {
            using var phone = Confirmed(server.SignUp("page@example.com", "secret1"), false);
            phone.Do("tap editview_what");
            phone.Do("type what_Search developer");
            phone.Do("enter what_Search");
            SearchTests.Shows(phone, "Ruby Developer");
            phone.Do("row lstJobs 1");
            // The advert page URL carries the src=jobportal parameter.
            Assert.Contains("webView WebView url https://www.techtalent.example/jobs/1022?src=jobportal", phone.Do("screen"));
            phone.Do("menu action_share");
            // Sharing opens the system chooser with the advert URL as the text.
            Assert.Matches("opened: android.intent.action.CHOOSER .*TEXT=https://www.techtalent.example/jobs/1022\\?src=jobportal", phone.Do("screen"));
            phone.Do("menu action_favourite");
            phone.Do("back");
            Assert.Contains("lstJobs MvxRecyclerView", phone.Do("screen"));

            phone.Do("back");
            phone.Do("row BottomBar 2");
            // Row 0 is the day header, so the saved advert is row 1.
            Assert.Contains("[1] NotificationItemSearchName \"Java Developer Bootcamp Graduate\"", phone.Do("screen"));
            phone.Do("row searches_list 1");
            Assert.Contains("webView WebView url https://www.techtalent.example/jobs/1022?src=jobportal", phone.Do("screen"));
            // The same menu action on an advert that is already saved removes it, which leaves the
            // saved tab empty.
            phone.Do("menu action_favourite");
            phone.Do("back");
            phone.Do("row BottomBar 2");
            Assert.Contains("No saved jobs yet", phone.Do("screen"));
        }

        // The portal API's signed token, as the app makes it.
        static string Jwt()
        {
            // Base64 with the padding trimmed and + and / swapped for - and /, which is the
            // base64url form used by JWTs.
            static string B64(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            var head = B64(Encoding.ASCII.GetBytes("{\"alg\":\"HS256\"}")) + "." + B64(Encoding.ASCII.GetBytes("{}"));
            // The signature is HMAC-SHA256 over the joined header and payload, both written as
            // base64url, with the secret as key.
            return head + "." + B64(HMACSHA256.HashData(Encoding.ASCII.GetBytes("YOUR_NATIVE_APP_SECRET_PLACEHOLDER"), Encoding.ASCII.GetBytes(head)));
        }

        // Site Manager (1030) has ended: saved from elsewhere, the tab marks it expired and a tap offers to remove it.
        [Fact]
        public void AnExpiredSavedAdvertIsMarkedAndATapRemovesIt()
        {
            var link = server.SignUp("expired@example.com", "secret1");
            // The favourites API keys saves by the jobseeker's PostgresId, which is read from the
            // OAuth server's jobseeker record.
            var id = JsonDocument.Parse(server.Get(Server.Oauth + "/jobseekers/expired@example.com", server.UserToken("expired@example.com")))
                .RootElement.GetProperty("JobSeeker").GetProperty("PostgresId").GetString();
            var favourites = "/api.jobportal.example/favourite-jobs/";
            using var http = new HttpClient();
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Jwt());
            // The save is posted straight to the portal API with the bearer token.
            // EnsureSuccessStatusCode makes a refused post fail the test at this point.
            http.PostAsync(server.Url + favourites, new StringContent($"{{\"jobseekerId\":\"{id}\",\"advertId\":\"1030\",\"country\":\"uk\"}}")).Result.EnsureSuccessStatusCode();

            // The phone is only confirmed after the save exists, so the saved tab loads it from
            // the server.
            using var phone = Confirmed(link);
            phone.Do("row BottomBar 2");
            Assert.Contains("[1] NotificationItemSearchName \"Site Manager\", RecyclerKeywordSearchObjectCompanyHolder \"Thames Build\", RecyclerKeywordSearchObjectLocationHolder \"London\", RecyclerAdvertObjectExpiredMarker \"Expired\"", phone.Do("screen"));
            phone.Do("row searches_list 1");
            Assert.Contains("dialog: \"\" \"This job is no longer available. Remove it from your saved jobs?\"", phone.Do("screen"));
            phone.Do("tap button1");
            Assert.Contains("No saved jobs yet", phone.Do("screen"));
            // The server list must also be empty, so the removal reached the API and did not only
            // change the phone.
            Assert.Equal("[]", server.Get(favourites + "?jobseekerId=" + id, Jwt()));
        }
    }
}
