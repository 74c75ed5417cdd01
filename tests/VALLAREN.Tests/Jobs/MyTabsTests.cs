/*
 * The accounts are made with SignUp and reach the phone through SignedInPhone, which opens the
 * link and disposes the phone but keeps its DataDir. A later Phone built on that folder is the
 * app's next start, and the tests use it to check that data survives a restart. Server-side
 * checks, through Searches and the request records, show that deletes and logout reach the server.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace VALLAREN.Tests.Jobs
{
    // The "my searches", "saved jobs" and "profile" tabs of a confirmed e-mail account. The account is
    // made on the server (sign-up and saved searches) and reaches the phone through its confirmation
    // link; the tabs are read on the app's next start.
    public class MyTabsTests : IClassFixture<Server>
    {
        readonly Server server;
        public MyTabsTests(Server server) { this.server = server; }

        /// <summary>
        /// Returns the account's saved searches as the server's raw JSON text, so the asserts only
        /// look for substrings.
        /// </summary>
        string Searches(string email) => server.Get($"{Server.Oauth}/jobseekers/{email}/searches", server.UserToken(email));

        // Signs up on the server with searches ("what|where"); returns the mailed confirmation link.
        string SignedUp(string email, params string[] searches) => server.SignUp(email, "secret1", searches);

        // The phone skips onboarding and opens the confirmation link. Returns the phone's data folder.
        string SignedInPhone(string email, params string[] searches)
        {
            // The phone is disposed when this returns; only its data folder is passed on for the
            // next start.
            var link = SignedUp(email, searches);
            using var phone = new Phone(server);
            phone.Do("tap onboarding_skip");
            phone.Do("open " + link);
            return phone.DataDir;
        }

        [Fact]
        public void ConfirmingTheAccountByItsLinkShowsItOnTheProfileTabWithoutARestart()
        {
            var link = SignedUp("now@example.com");
            using var phone = new Phone(server);
            phone.Do("tap onboarding_skip");
            phone.Do("row BottomBar 3");
            // The profile tab is already open when the link is opened. Back returns to it, and
            // reselecting it must show the e-mail without a new start.
            phone.Do("open " + link);
            phone.Do("back");
            phone.Do("row BottomBar 3");
            Assert.Contains("Email CustomTextView \"now@example.com\"", phone.Do("screen"));
        }

        [Fact]
        public void MySearchesShowsTheAccountsSearchesWithNewJobsAndDeletingOneRemovesItOnTheServer()
        {
            var dir = SignedInPhone("searches@example.com", "nurse|Manchester", "pilot|Leeds");
            // Runs the server's job alerts before the phone starts, so the first search has a
            // count of new jobs, matched as a number of 1 or more.
            server.Post("/jobalerts/run", null);
            using var phone = new Phone(server, dir);
            phone.Do("row BottomBar 1");
            var tab = phone.Do("screen");
            Assert.Matches("\\[0\\] NotificationItemSearchName \"Nurse Manchester\", RecyclerAdvertObjectExpiredMarker \"[1-9]\\d*\"", tab);
            // The second search's row ends straight after its name, so it has no new-jobs marker.
            Assert.Matches("\\[1\\] NotificationItemSearchName \"Pilot Leeds\"\r?\n", tab);

            // A long press on row 1 starts action mode with that search selected.
            phone.Do("longrow recentSearches_listView 1");
            Assert.Contains("actionmode: \"Pilot Leeds\" menu_delete", phone.Do("screen"));
            // Tapping row 0 twice selects it and then deselects it again, so only the second
            // search is left selected for delete.
            phone.Do("row recentSearches_listView 0");
            phone.Do("row recentSearches_listView 0");
            Assert.Contains("actionmode: \"Pilot Leeds\" menu_delete", phone.Do("screen"));
            phone.Do("menu menu_delete");
            tab = phone.Do("screen");
            // After the delete one row is left and action mode has ended. The server then has only
            // the remaining search.
            Assert.Contains("recentSearches_listView MvxRecyclerView rows 1", tab);
            Assert.DoesNotContain("actionmode", tab);
            Assert.DoesNotContain("pilot", Searches("searches@example.com"));
            Assert.Contains("nurse", Searches("searches@example.com"));

            phone.Do("row recentSearches_listView 0");
            Assert.Contains("\"Registered Nurse\"", phone.Do("screen"));
        }

        [Fact]
        public void SavedJobsShowsTheAdvertsSavedFromTheResultsGroupedByDayAndDeletingOneEmptiesIt()
        {
            var dir = SignedInPhone("saved@example.com", "nurse|Manchester");
            string title;
            using (var phone = new Phone(server, dir))
            {
                phone.Do("row BottomBar 2");
                Assert.Contains("empty_list_title CustomTextView \"No saved jobs yet\"", phone.Do("screen"));
                phone.Do("row BottomBar 1");
                phone.Do("row recentSearches_listView 0");
                // Keeps the first advert title with its quotes, so it can be matched in the saved
                // tab's row text. An empty value means no title was found.
                title = Regex.Match(phone.Do("screen"), "adapter_advert_title (\"[^\"]+\")").Groups[1].Value;
                Assert.NotEqual("", title);
                phone.Do("tap adapter_advert_save");
            }
            // A new start on the same data folder, so the saved advert has to come back from
            // storage or the server.
            using (var phone = new Phone(server, dir))
            {
                phone.Do("row BottomBar 2");
                var tab = phone.Do("screen");
                // Row 0 is a day header, for example "5 January 2024", and the advert is row 1
                // under it.
                Assert.Matches("\\[0\\] RecyclerViewBalanceHeaderText \"\\d+ \\w+ \\d{4}\"", tab);
                Assert.Contains("[1] NotificationItemSearchName " + title, tab);

                phone.Do("longrow searches_list 1");
                phone.Do("menu delete_favourite");
                Assert.Matches("dialog: \"\" \"Remove the selected jobs from your saved jobs\\?\"\r?\n  button1 \"OK\"", phone.Do("screen"));
                phone.Do("tap button1");
                Assert.Contains("No saved jobs yet", phone.Do("screen"));
            }
            // A third start shows that the delete was kept.
            using (var phone = new Phone(server, dir))
            {
                phone.Do("row BottomBar 2");
                Assert.Contains("No saved jobs yet", phone.Do("screen"));
            }
        }

        [Fact]
        public void ProfileSignedOutOffersSignInSignedInShowsTheAccountAndItsActionsAndLogoutSignsOut()
        {
            using (var phone = new Phone(server))
            {
                phone.Do("tap onboarding_skip");
                phone.Do("row BottomBar 3");
                var signedOut = phone.Do("screen");
                Assert.Contains("SignInBtn CustomButtonView \"SIGN IN\"", signedOut);
                // Signed out, the list has no log-out row, and row 2 opens the terms page.
                Assert.Contains("[2] tv_title \"Terms and conditions\"", signedOut);
                Assert.DoesNotContain("Log out", signedOut);
                phone.Do("row list 2");
                Assert.Contains("versionText TextView \"Build v. 1.0\"", phone.Do("screen"));
                phone.Do("back");
                phone.Do("row BottomBar 2");
                // Signed out, the saved tab offers sign-up instead of a list.
                Assert.Contains("search_button CustomButtonView \"SIGN UP\"", phone.Do("screen"));
            }
            var dir = SignedInPhone("profile@example.com");
            using (var phone = new Phone(server, dir))
            {
                phone.Do("row BottomBar 3");
                var signedIn = phone.Do("screen");
                Assert.Contains("Email CustomTextView \"profile@example.com\"", signedIn);
                Assert.Contains("[0] tv_title \"Change password\"", signedIn);
                Assert.Contains("[4] tv_title \"Log out\"", signedIn);
                Assert.DoesNotContain("SignInBtn", signedIn);

                phone.Do("row list 1");
                // Row 1 shares through a SEND chooser and row 2 writes mail through a SENDTO
                // chooser.
                Assert.Matches("opened: android.intent.action.CHOOSER .*INTENT=\\{android.intent.action.SEND .*goo.gl", phone.Do("screen"));
                phone.Do("row list 2");
                Assert.Matches("opened: android.intent.action.CHOOSER .*INTENT=\\{android.intent.action.SENDTO mailto:support", phone.Do("screen"));

                phone.Do("row list 4");
                Assert.Contains("txtMessage CustomTextView \"Do you want to log out?\"", phone.Do("screen"));
                // Cancel keeps the account signed in, and the log-out row is still there.
                phone.Do("tap btnCancel");
                Assert.Contains("[4] tv_title \"Log out\"", phone.Do("screen"));
                phone.Do("row list 4");
                phone.Do("tap btnOk");
                var loggedOut = phone.Do("screen");
                Assert.Contains("SignInBtn CustomButtonView \"SIGN IN\"", loggedOut);
                Assert.DoesNotContain("profile@example.com", loggedOut);
                Assert.DoesNotContain("Log out", loggedOut);
            }
            // Logging out also leaves a notification-disable request in the server's records.
            Assert.Contains("/notification/disable", server.Get("/records"));
        }
    }
}
