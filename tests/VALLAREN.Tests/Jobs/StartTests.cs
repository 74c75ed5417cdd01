/*
 * Checks the first launch and a restart of the device on the same data directory against one
 * Server that the test creates and disposes itself. The first phone shows onboarding, and skipping
 * it leads home and saves the country setting. A second phone reusing that directory opens
 * straight on home.
 */
using System.IO;
using Xunit;

namespace VALLAREN.Tests.Jobs
{
    public class StartTests
    {
        [Fact]
        public void FirstLaunchShowsOnboardingAndSkippingLeadsHomeWhereTheNextStartOpens()
        {
            using var server = new Server();
            string dataDir;
            using (var phone = new Phone(server))
            {
                dataDir = phone.DataDir;
                Assert.Contains("onboarding_skip Button \"Skip\"", phone.Do("screen"));

                // Replace drops carriage returns, since answer lines end in Environment.NewLine.
                Assert.Equal("ok\n", phone.Do("tap onboarding_skip").Replace("\r", ""));
                var home = phone.Do("screen");
                Assert.Contains("BottomBar items: search | searches | saved jobs | profile selected 0", home);
                Assert.Contains("editview_what CustomTextView hint \"Job title, keywords or company\"", home);
                Assert.DoesNotContain("onboarding_skip", home);
            }
            // Read after the first phone is disposed, which sends quit and waits for the device to
            // exit.
            Assert.Contains("\"current_country\":\"uk\"", File.ReadAllText(Path.Combine(dataDir, "settings.json")));

            // Reusing dataDir gives the second launch the saved settings, so onboarding is
            // skipped.
            using (var phone = new Phone(server, dataDir))
            {
                var home = phone.Do("screen");
                Assert.Contains("BottomBar items: search", home);
                Assert.DoesNotContain("onboarding_skip", home);
            }
        }
    }
}
