using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using Xunit;

namespace VALLAREN.Tests.Jobs
{
    // Job alerts: the mailed link and the push, for an account with saved searches made on the server.
    public class AlertTests : IClassFixture<Server>
    {
        readonly Server server;
        public AlertTests(Server server) { this.server = server; }

        const string Oauth = "/uk.jobportal.example/api/oauth";

        string Post(string path, string token, params (string, string)[] form)
        {
            using var http = new HttpClient();
            var request = new HttpRequestMessage(HttpMethod.Post, server.Url + path) { Content = new FormUrlEncodedContent(form.ToDictionary(f => f.Item1, f => f.Item2)) };
            if (token != null) request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return http.Send(request).Content.ReadAsStringAsync().Result;
        }

        string Token(params (string, string)[] form) =>
            JsonDocument.Parse(Post(Oauth + "/token", null, form)).RootElement.GetProperty("access_token").GetString();

        // Signs up on the server with searches ("what|where"); returns the last link mailed to it.
        string Account(string email, params string[] searches)
        {
            Post($"{Oauth}/signup/{email}", Token(("grant_type", "authorization_code"), ("code", "test_code")), ("password", "secret1"));
            var token = Token(("grant_type", "password"), ("username", email), ("password", "secret1"));
            foreach (var s in searches) Post(Oauth + "/statement/add", token, ("what", s.Split('|')[0]), ("where", s.Split('|')[1]));
            return Mail(email);
        }

        string Mail(string to) => JsonDocument.Parse(server.Get("/outbox")).RootElement.EnumerateArray()
            .Last(m => m.GetProperty("to").GetString() == to).GetProperty("link").GetString();

        [Fact]
        public void JobAlertMailLinkOpensTheResultsOfTheSavedSearch()
        {
            Account("alert@example.com", "pilot|Leeds", "nurse|Manchester");
            Post("/jobalerts/run", null);
            var link = Mail("alert@example.com");
            using var phone = new Phone(server);
            phone.Do("tap onboarding_skip");
            phone.Do("open " + link);
            var results = phone.Do("screen");
            Assert.Contains("action_bar_edittext EditText \"NURSE  |  Manchester \"", results);
            Assert.Contains("adapter_advert_title \"Registered Nurse\"", results);
            Assert.Contains("\"sourceMedium\":\"email\",\"sourceSource\":\"jobalert\"", server.Get("/records"));
        }

        // The push, received on home or over the results; without "ll" it goes through the app's GCM
        // service, with it through its Localytics one. The device registered with GCM at its start.
        [Theory]
        [InlineData("screen", "push alert=3 new jobs statements=nurse|Manchester|3~pilot|Leeds|")]
        [InlineData("open https://uk.landerex.example/adverts?w=pilot", "push ll=1 message=3 new jobs statements=nurse|Manchester|3~pilot|Leeds|")]
        public void PushShowsANotificationThatOpensMySearchesWithTheNewJobs(string before, string push)
        {
            var email = (push.Contains(" ll=") ? "localytics" : "gcm") + "@example.com";
            var confirm = Account(email, "nurse|Manchester", "pilot|Leeds");
            string dir;
            using (var phone = new Phone(server))
            {
                phone.Do("tap onboarding_skip");
                phone.Do("open " + confirm);
                dir = phone.DataDir;
            }
            // The searches were last marked yesterday; the phone has asked the server for new jobs since.
            using (var db = new SQLite.SQLiteConnection(Path.Combine(dir, "db.db3")))
            {
                db.Execute("update JobSeekerStatement set LastUpdateDateTime = ?", System.DateTime.UtcNow.AddDays(-1).Ticks);
                db.Execute("update JobSeeker set LastDateTimeStatementsCheck = ?", System.DateTime.UtcNow.Ticks);
            }
            using (var phone = new Phone(server, dir))
            {
                phone.Do(before);
                phone.Do(push);
                Assert.Contains("notification 1: \"Landerex\" \"3 new jobs\"", phone.Do("screen"));
                phone.Do("notification 1");
                var tab = phone.Do("screen");
                Assert.Contains("BottomBar items: search | searches | saved jobs | profile selected 1", tab);
                Assert.Contains("[0] NotificationItemSearchName \"Nurse Manchester\", RecyclerAdvertObjectExpiredMarker \"3\"", tab);
                Assert.Contains("[1] NotificationItemSearchName \"Pilot Leeds\"\n", tab.Replace("\r", ""));
                Assert.DoesNotContain("notification 1:", tab);
            }
            Assert.Contains("\"devicetokenforpush\":\"gcm-", server.Get("/records"));
        }
    }
}
