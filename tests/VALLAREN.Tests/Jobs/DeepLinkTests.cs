/*
 * Opens deep links on a phone, under both the app's own scheme and the https country hosts, and
 * checks the screen each link reaches. Section links select a page of the home view pager or open
 * the sign-in or sign-up screen. A search link on a first launch sets the country from its host
 * and opens the results.
 */
using Xunit;

namespace VALLAREN.Tests.Jobs
{
    // Links opened from outside the app (a browser, a mail), under the app's scheme or the country hosts.
    public class DeepLinkTests : IClassFixture<Server>
    {
        readonly Server server;
        public DeepLinkTests(Server server) { this.server = server; }

        [Fact]
        public void SectionLinksOpenTheirTabOrSignScreen()
        {
            using var phone = new Phone(server);
            phone.Do("tap onboarding_skip");
            // Pager pages: 0 home, 1 my searches, 2 saved jobs, 3 profile. The pairs mix both link
            // forms.
            foreach (var (link, tab) in new[] { ("landerex://mysearches", 1), ("https://uk.landerex.example/profile", 3), ("landerex://favouritejob", 2), ("https://uk.landerex.example/home", 0) })
            {
                phone.Do("open " + link);
                Assert.Contains($"viewpager ViewPagerTabHomeBinaryEdit page {tab}", phone.Do("screen"));
            }
            phone.Do("open landerex://signin");
            Assert.Contains("signIn_btnDescrIn CustomButtonView \"Sign in\"", phone.Do("screen"));
            // The sign-in screen is closed before the sign-up link is opened.
            phone.Do("tap layout_baseSignView_close");
            phone.Do("open https://uk.landerex.example/signup");
            Assert.Contains("signUp_btnDescrIn CustomButtonView \"Sign up\"", phone.Do("screen"));
        }

        // On a first launch the link's host gives the country.
        [Fact]
        public void SearchLinkOpensItsResultsInTheCountryOfItsHost()
        {
            // This phone does not skip onboarding, so the link is handled on the first launch.
            using var phone = new Phone(server);
            phone.Do("open https://de.landerex.example/adverts?w=koch&l=hamburg");
            var results = phone.Do("screen");
            // The search bar shows the what in upper case and the where as written, separated by a
            // bar.
            Assert.Contains("action_bar_edittext EditText \"KOCH  |  Hamburg \"", results);
            Assert.Contains("adapter_advert_title \"Koch\", adapter_advert_org \"Hamburger Hafenküche\"", results);
            // Opening the link is recorded on the server with free, organic and google as the
            // source fields.
            Assert.Contains("\"sourceType\":\"free\",\"sourceMedium\":\"organic\",\"sourceSource\":\"google\"", server.Get("/records"));
        }
    }
}
