using System.IO;
using System.Linq;
using Xunit;

namespace VALLAREN.Tests.Jobs
{
    // Job alerts: the mailed link and the push, for an account with saved searches made on the server.
    public class AlertTests : IClassFixture<Server>
    {
        readonly Server server;
        public AlertTests(Server server) { this.server = server; }

        // Signs up on the server with searches ("what|where"); returns the last link mailed to it.
        string Account(string email, params string[] searches) => server.SignUp(email, "secret1", searches);

        [Fact]
        public void JobAlertMailLinkOpensTheResultsOfTheSavedSearch()
        {
            Account("alert@example.com", "pilot|Leeds", "nurse|Manchester");
            server.Post("/jobalerts/run", null);
            var link = server.Mail("alert@example.com");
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
