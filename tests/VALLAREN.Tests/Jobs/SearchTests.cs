/*
 * Runs search flows end to end by sending text commands to a Phone that talks to a Server and
 * asserting on the screen dump each command returns. xUnit builds one Server for the class and
 * hands it to every test. The exception is the timeout test, which starts and disposes its own.
 * SearchForm opens the search form, Shows polls until an expected text appears, and Row builds the
 * exact text of one advert row for matching.
 */
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace VALLAREN.Tests.Jobs
{
    public class SearchTests : IClassFixture<Server>
    {
        readonly Server _server;
        public SearchTests(Server server) { _server = server; }

        // Home, then the search form of the results screen (the search tab's "what" field opens it).
        Phone SearchForm()
        {
            // Each test gets a fresh phone, and its using declaration disposes it when the test
            // ends.
            var phone = new Phone(_server);
            phone.Do("tap onboarding_skip");
            phone.Do("tap editview_what");
            return phone;
        }

        // The screen once it shows `text`: rows arrive one by one, and a busy machine may answer between them.
        internal static string Shows(Phone phone, string text)
        {
            var screen = phone.Do("screen");
            // Polls at most 60 times, 500 ms apart, so about 30 seconds. If the text never
            // appears, the last screen is returned anyway and the caller's assertion fails with
            // it.
            for (int i = 0; i < 60 && !screen.Contains(text); i++) { Thread.Sleep(500); screen = phone.Do("screen"); }
            return screen;
        }

        /// <summary>
        /// The failure message carries the whole screen, so a failed check shows what was actually
        /// displayed.
        /// </summary>
        static void Has(string text, string screen) => Assert.True(screen.Contains(text), text + " is not on\n" + screen);

        /// <summary>
        /// For example, Row("Web Developer", "Bristol Pixel", "Bristol") matches only when title,
        /// company and location are adjacent in that order within one row.
        /// </summary>
        static string Row(string title, string company, string location) =>
            $"adapter_advert_title \"{title}\", adapter_advert_org \"{company}\", adapter_advert_location \"{location}\"";

        [Fact]
        public void SearchPagesOpensAnAdvertAndIsRememberedOnTheSearchTab()
        {
            using var phone = SearchForm();
            phone.Do("type what_Search developer");
            phone.Do("enter what_Search");
            var results = Shows(phone, "Ruby Developer");
            // The action bar repeats the query in upper case.
            Has("action_bar_edittext EditText \"DEVELOPER\"", results);
            Has(Row("Java Developer", "Acme Software", "London"), results);
            Has(Row("Python Developer", "Glasgow Data Labs", "Glasgow"), results);
            // Full Stack Developer is not on the first page; the scroll below loads it.
            Assert.DoesNotContain("Registered Nurse", results);
            Assert.DoesNotContain("Full Stack Developer", results);

            phone.Do("scroll lstJobs");
            Has(Row("Full Stack Developer", "Forth Digital", "Edinburgh"), Shows(phone, "Full Stack"));

            phone.Do("row lstJobs 1");
            var opened = phone.Do("screen");
            // The opened URL keeps src=jobportal plus a k parameter of any non-space value. The
            // bar under the custom tab describes the following advert, which
            // action_next_job_button opens next.
            Assert.Matches("opened: android.intent.action.VIEW https://www.acme-software.example/jobs/1001\\?src=jobportal&k=\\S+ .*customtab: save \\| Share"
                + " bar: company_text_view \"Techtalent Academy\", tittle_text_view \"Java Developer Bootcamp Graduate\", location_text_view \"London\"", opened);
            phone.Do("customtab action_next_job_button");
            Has("opened: android.intent.action.VIEW https://www.techtalent.example/jobs/1022?src=jobportal", phone.Do("screen"));

            // Back leads home, where the search tab lists this search first as "Developer".
            phone.Do("back");
            var home = Shows(phone, "tv_search_what");
            Has("editview_what", home);
            Has("[0] tv_search_what \"Developer\"", home);
        }

        [Fact]
        public void AnEmptySearchStaysInTheFormWithoutAsking()
        {
            using var phone = SearchForm();
            // Counts page_view_log entries in the server's records, so an unchanged count shows
            // that pressing enter on the empty form sent no search.
            int Searches() => Regex.Matches(_server.Get("/records"), "page_view_log").Count;
            var before = Searches();
            phone.Do("enter what_Search");
            var form = phone.Do("screen");
            Has("what_Search ClearableEditText", form);
            Has("lstJobs MvxRecyclerView rows 0", form);
            Assert.DoesNotContain("dialog:", form);
            Assert.Equal(before, Searches());
        }

        // The field's clear icon sits at its right end; a tap on the text itself keeps it.
        [Fact]
        public void OnlyTheClearIconEmptiesASearchField()
        {
            using var phone = SearchForm();
            phone.Do("type what_Search developer");
            phone.Do("tap what_Search");
            Has("what_Search ClearableEditText \"developer\"", phone.Do("screen"));
            // "end" taps the field's right end, where the clear icon sits; the field then shows
            // only its hint.
            phone.Do("tap what_Search end");
            Has("what_Search ClearableEditText hint", phone.Do("screen"));
        }

        [Fact]
        public void NoMatchShowsTheZeroResultAlertWithRelatedJobsThatCloses()
        {
            using var phone = SearchForm();
            phone.Do("type what_Search astronaut");
            phone.Do("type where_Search leeds");
            phone.Do("enter where_Search");
            // "You have seen all" appears once the list has ended, so every row is present before
            // the checks.
            var results = Shows(phone, "You have seen all");
            Has("[0] job_alert_tv_title \"No jobs found for astronaut\"", results);
            Has(Row("Delivery Driver", "Quickparcel", "Leeds"), results);
            Has(Row("PHP Developer", "Yorkshire Web Works", "Leeds"), results);
            Assert.DoesNotContain("Java Developer", results);

            phone.Do("tap close_alert_serp");
            Assert.DoesNotContain("No jobs found", phone.Do("screen"));
        }

        // The filter icon at the title's right end: by date within 200 mi of Edinburgh, the newer Manchester
        // advert comes before the Edinburgh one (the server's relevance would put the title match first).
        [Fact]
        public void TheFilterSortsByDateWithinADistanceAndApplyingReturnsToTheResults()
        {
            using var phone = SearchForm();
            phone.Do("type what_Search software");
            phone.Do("type where_Search edinburgh");
            phone.Do("enter where_Search");
            Assert.DoesNotContain("Frontend Developer", Shows(phone, "You have seen all"));
            // A tap at the right end of the action bar's field opens the filter screen.
            phone.Do("tap action_bar_edittext end");
            var filter = phone.Do("screen");
            Has("radio_relevance RadioButton \"Relevance\" checked", filter);
            Has("km TextView \"MI\"", filter);
            phone.Do("tap radio_date");
            phone.Do("type seekbar_value 200");
            phone.Do("tap filter_button");
            // Waits until an Edinburgh row followed by its date is shown, which means the filtered
            // list has loaded.
            var results = Shows(phone, "\"Edinburgh\", adapter_advert_date");
            Assert.DoesNotContain("filter_button", results);
            var manchester = results.IndexOf(Row("Frontend Developer", "Acme Software", "Manchester"));
            // Requiring manchester > 0 also fails when the Manchester row is missing, where
            // IndexOf gives -1.
            Assert.True(manchester > 0 && manchester < results.IndexOf(Row("Software Engineer", "Edinburgh Digital", "Edinburgh")), results);
            Assert.DoesNotContain(Row("Java Developer", "Acme Software", "London"), results);
        }

        // A distance that leaves no result shows the filter's card: its buttons remove the filter or open it again.
        [Fact]
        public void AFilterThatFindsNothingShowsItsCardWhoseButtonsRemoveOrModifyIt()
        {
            using var phone = SearchForm();
            phone.Do("type what_Search plumber");
            phone.Do("type where_Search bristol");
            phone.Do("enter where_Search");
            // Waiting for RELATED JOBS ensures the first search has finished before the filter
            // opens.
            Shows(phone, "RELATED JOBS");
            phone.Do("tap action_bar_edittext end");
            phone.Do("tap radio_date");
            phone.Do("type seekbar_value 10");
            phone.Do("tap filter_button");
            var card = Shows(phone, "remove_filter_btn");
            Has("[0] job_alert_tv_title \"No jobs within this distance\", job_alert_tv_body \"Try a larger distance or remove the filter.\", remove_filter_btn \"Remove filter\", modify_filter_btn \"Edit filter\"", card);
            Assert.DoesNotContain("Web Developer", card);

            phone.Do("tap modify_filter_btn");
            Has("radio_date RadioButton \"Date\" checked", phone.Do("screen"));
            // Back closes the reopened filter and returns to the card, so its other button can be
            // tapped.
            phone.Do("back");
            phone.Do("tap remove_filter_btn");
            var results = Shows(phone, "Web Developer");
            Has(Row("Web Developer", "Bristol Pixel", "Bristol"), results);
            Assert.DoesNotContain("remove_filter_btn", results);
        }

        // After its job alerts were opened, a user's search is first asked for the adverts imported since, then for older ones;
        // the older ones stay within the filter's distance too (Stockport is some 8 miles from Salford).
        [Fact]
        public void AFilterKeepsItsDistanceForTheOlderAdvertsOfAUserWhoOpenedJobAlerts()
        {
            // SignUp gives a link that the phone opens to sign in as this user.
            var link = _server.SignUp("alerted@example.com", "secret1");
            using var phone = new Phone(_server);
            phone.Do("tap onboarding_skip");
            phone.Do("open " + link);
            // Two job-alert opens are posted for this user with the user's token, so the later
            // search takes the since-then path described above.
            for (int i = 0; i < 2; i++) _server.Post(Server.Oauth + "/notification/jobalert/open", _server.UserToken("alerted@example.com"));
            phone.Do("back");
            phone.Do("tap editview_what");
            phone.Do("type what_Search practitioner");
            phone.Do("type where_Search salford");
            phone.Do("enter where_Search");
            Has(Row("Nurse Practitioner", "Stockport Health Centre", "Stockport"), Shows(phone, "You have seen all"));
            phone.Do("tap action_bar_edittext end");
            // Five miles is less than the eight to Stockport, so the older advert must drop out as
            // well.
            phone.Do("type seekbar_value 5");
            phone.Do("tap filter_button");
            Assert.DoesNotContain("Nurse Practitioner", Shows(phone, "No jobs within this distance"));
        }

        // The server stops answering: the search ends with its message, without an error on the way.
        [Fact]
        public void ASearchTheServerNoLongerAnswersEndsWithTheTimeoutMessage()
        {
            // A private server is disposed right after onboarding, so only the search finds it
            // gone and the shared fixture stays up.
            var server = new Server();
            using var phone = new Phone(server);
            phone.Do("tap onboarding_skip");
            server.Dispose();
            phone.Do("tap editview_what");
            phone.Do("type what_Search nurse");
            var search = phone.Do("enter what_Search");
            Has("The server took too long to answer", Shows(phone, "snackbar"));
            // The output of the enter command itself must not report an error.
            Assert.DoesNotContain("ERROR", search);
        }

        [Fact]
        public void SavingFromTheTabAsksAnAnonymousUserToSignUpAndSharingSharesTheAdvert()
        {
            using var phone = SearchForm();
            phone.Do("type where_Search glasgow");
            phone.Do("enter where_Search");
            Shows(phone, "You have seen all");
            // Row 1 is the Glasgow Data advert 1012.
            phone.Do("row lstJobs 1");
            Has("glasgow-data.example/jobs/1012", phone.Do("screen"));
            phone.Do("customtab save");
            // No one has signed up on this phone, so saving asks the user to sign up instead.
            Has("toast: \"Sign up to save jobs\"", phone.Do("screen"));
            phone.Do("customtab Share");
            // Sharing opens a chooser whose TEXT extra is the advert's URL followed by its query
            // string.
            Assert.Matches("opened: android.intent.action.CHOOSER .*TEXT=https://www.glasgow-data.example/jobs/1012\\?", phone.Do("screen"));
        }
    }
}
