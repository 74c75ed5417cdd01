/*
 * End-to-end account flows run on the Phone harness against the shared test Server. Phone.Do sends
 * one command (tap, type, row, open, back, screen and so on) and returns its text; "screen" dumps
 * the views so the asserts can match ids, types and texts. The class fixture gives every test the
 * same server, so each test works with its own e-mail address, and accounts made for one test stay
 * there for the others. Accounts are made either through the app or directly on the server with
 * Account.
 */
using System.Linq;
using System.Text.Json;
using Xunit;

namespace VALLAREN.Tests.Jobs
{
    public class AccountTests : IClassFixture<Server>
    {
        readonly Server _server;
        public AccountTests(Server server) { _server = server; }

        // A confirmed e-mail account made on the server, as another phone would have made it.
        void Account(string email, string password)
        {
            var link = _server.SignUp(email, password);
            // The confirmation token is the text after "token=" in the link from SignUp. It is
            // posted with the user's own token, so the account is confirmed before any phone sees
            // it.
            _server.Post(Server.Oauth + "/jobseekers/confirmation", _server.UserToken(email, password), ("token", link.Split("token=")[1]));
        }

        /// <summary>
        /// Ends on the profile tab, row 3 of the bottom bar, and returns its dump, so callers can
        /// check the signed-in e-mail shown there.
        /// </summary>
        static string SignIn(Phone phone, string email, string password)
        {
            phone.Do("tap onboarding_signin");
            phone.Do("type signIn_txtInputLayoutEmail " + email);
            phone.Do("type signIn_txtInputLayoutPassword " + password);
            phone.Do("tap signIn_btnDescrIn");
            phone.Do("row BottomBar 3");
            return phone.Do("screen");
        }

        [Fact]
        public void EmailSignUpIsConfirmedByTheMailedLinkAndThenSignsIn()
        {
            // The first phone signs up and confirms. A fresh phone then signs in with the same
            // password, which shows the account is kept on the server and not only on the phone
            // that made it.
            using (var phone = new Phone(_server))
            {
                phone.Do("tap onboarding_signup");
                phone.Do("type signUp_txtInputLayoutEmail ann@example.com");
                phone.Do("type signIn_txtInputLayoutPassword secret1");
                phone.Do("tap signUp_btnDescrIn");
                // After sign-up the app waits on the check-your-e-mail screen until the mailed
                // link is opened.
                Assert.Contains("confirmEmail_txtTitle CustomTextView \"Check your e-mail\"", phone.Do("screen"));

                var link = _server.Mail("ann@example.com");
                Assert.StartsWith("https://uk.landerex.example/confirmation?token=", link);
                phone.Do("open " + link);
                Assert.Contains("description CustomTextView \"Your e-mail address is confirmed.\"", phone.Do("screen"));
            }
            using (var phone = new Phone(_server))
                Assert.Contains("Email CustomTextView \"ann@example.com\"", SignIn(phone, "ann@example.com", "secret1"));
        }

        // Signed out, saving a result offers sign-up below it: a new address is signed up and mailed, a known one is sent to sign in.
        [Fact]
        public void TheResultsSignUpCardSignsUpANewAddressAndSendsAKnownOneToSignIn()
        {
            // This address is confirmed beforehand, so in the loop it is the known address and
            // gets the account-exists card.
            Account("eve@example.com", "secret1");
            foreach (var (email, card) in new[] { ("fay@example.com", "\"Verify your account\""), ("eve@example.com", "\"Account already exists\"") })
            {
                // A new phone for each address, so each pass starts signed out at onboarding.
                using var phone = new Phone(_server);
                phone.Do("tap onboarding_skip");
                phone.Do("tap editview_what");
                phone.Do("type what_Search developer");
                phone.Do("enter what_Search");
                // Waits for the search results before the save button is tapped. Its result is
                // also used below as the screen dump for the card.
                SearchTests.Shows(phone, "Ruby Developer");
                phone.Do("tap adapter_advert_save");
                phone.Do("type et_email " + email);
                phone.Do("tap btn_cvitae_save");
                Assert.Contains("[1] job_alert_tv_title " + card, SearchTests.Shows(phone, card));
            }
            // The new address is the one sent a confirmation link by the card's sign-up.
            Assert.StartsWith("https://uk.landerex.example/confirmation?token=", _server.Mail("fay@example.com"));
        }

        // Unconfirmed, the profile tab resends the confirmation to the account's address; that link confirms it.
        [Fact]
        public void TheProfilesResendEmailMailsTheConfirmationAgain()
        {
            using var phone = new Phone(_server);
            phone.Do("tap onboarding_signup");
            phone.Do("type signUp_txtInputLayoutEmail dan@example.com");
            phone.Do("type signIn_txtInputLayoutPassword secret1");
            phone.Do("tap signUp_btnDescrIn");
            phone.Do("tap confirmEmail_close");
            phone.Do("row BottomBar 3");
            // After the confirm screen is closed the account is still unconfirmed, so the profile
            // tab offers a resend.
            Assert.Contains("ResendEmailConfirmationText CustomButtonView \"Resend e-mail\"", phone.Do("screen"));
            // Counts the outbox entries addressed to this account: one after sign-up and two after
            // the resend.
            int Mails() => JsonDocument.Parse(_server.Get("/outbox")).RootElement.EnumerateArray().Count(m => m.GetProperty("to").GetString() == "dan@example.com");
            Assert.Equal(1, Mails());
            phone.Do("tap ResendEmailConfirmationText");
            Assert.Contains("confirmEmail_txtTitle CustomTextView \"Check your e-mail\"", phone.Do("screen"));
            Assert.Equal(2, Mails());
            phone.Do("open " + _server.Mail("dan@example.com"));
            Assert.Contains("description CustomTextView \"Your e-mail address is confirmed.\"", phone.Do("screen"));
        }

        [Fact]
        public void TheSignSheetsTermsLinkOpensTheTermsAndBackReturns()
        {
            using var phone = new Phone(_server);
            phone.Do("tap onboarding_signup");
            phone.Do("tap textView_baseHomeView_disclaimer");
            // The build version line identifies the terms screen. The profile tab test uses the
            // same check.
            Assert.Contains("versionText TextView \"Build v. 1.0\"", phone.Do("screen"));
            phone.Do("back");
            Assert.Contains("textView_baseHomeView_disclaimer CustomTextView", phone.Do("screen"));
        }

        [Theory]
        [InlineData("facebook", "base_homeView_facebookButton")]
        [InlineData("google", "base_homeView_googleButton")]
        [InlineData("linkedin", "socialButton_baseHomeView_linkedin")]
        public void SocialButtonSignsUpWithThePhonesAccountAndDoesNothingWithoutOne(string service, string button)
        {
            var email = service + "user@example.com";
            using var phone = new Phone(_server);
            phone.Do("tap onboarding_signup");
            phone.Do("tap " + button);
            // With no phone account for the service, the tap changes nothing and the sign-up sheet
            // stays on screen.
            Assert.Contains(button, phone.Do("screen"));

            // Adds an account for the service to the phone, with this address and the name Sam
            // Social, which the sign-up then uses.
            phone.Do($"account {service} {email} Sam Social");
            phone.Do("tap " + button);
            phone.Do("row BottomBar 3");
            Assert.Contains($"Email CustomTextView \"{email}\"", phone.Do("screen"));
            // Filters the server's request records down to sign-ups for this address. Exactly one
            // must exist, and its signupreferrer must name the service.
            var signups = JsonDocument.Parse(_server.Get("/records")).RootElement.EnumerateArray().Where(r => r.GetProperty("path").GetString().EndsWith("/signup/" + email)).ToList();
            Assert.Equal(service, Assert.Single(signups).GetProperty("body").GetProperty("signupreferrer").GetString());
        }

        [Fact]
        public void ForgottenPasswordIsResetThroughTheMailedLinkAndTheNewOneSignsIn()
        {
            Account("bob@example.com", "secret1");
            using (var phone = new Phone(_server))
            {
                phone.Do("tap onboarding_signin");
                phone.Do("type signIn_txtInputLayoutEmail bob@example.com");
                phone.Do("tap signIn_lostPassword");
                // The lost-password screen is pre-filled with the e-mail typed on the sign-in
                // screen.
                Assert.Contains("- EditText \"bob@example.com\"", phone.Do("screen"));
                phone.Do("tap checkButton");
                Assert.Contains("\"We have sent you an e-mail with a link to reset your password.\"", phone.Do("screen"));

                phone.Do("open " + _server.Mail("bob@example.com"));
                Assert.Contains("title CustomTextView \"Choose a new password\"", phone.Do("screen"));
                phone.Do("type password abc");
                phone.Do("tap submit");
                // The three-letter password is refused on the reset page before the six-character
                // one is accepted.
                Assert.Contains("error \"Your password must have at least 6 characters.\"", phone.Do("screen"));
                phone.Do("type password newpass1");
                phone.Do("tap submit");
                Assert.Contains("snackbar_text TextView \"Your password has been saved.\"", phone.Do("screen"));
            }
            // A fresh phone signs in with the new password, which shows the reset reached the
            // server.
            using (var phone = new Phone(_server))
                Assert.Contains("Email CustomTextView \"bob@example.com\"", SignIn(phone, "bob@example.com", "newpass1"));
        }

        [Fact]
        public void SignUpAndSignInRefuseShortPasswordsTakenAddressesAndWrongPasswords()
        {
            Account("cat@example.com", "secret1");
            using var phone = new Phone(_server);
            phone.Do("tap onboarding_signup");
            phone.Do("type signUp_txtInputLayoutEmail cat@example.com");
            phone.Do("type signIn_txtInputLayoutPassword abc");
            phone.Do("tap signUp_btnDescrIn");
            // The short password is refused on the field itself; the taken address is only
            // reported after a password of valid length is sent.
            Assert.Contains("signIn_txtInputLayoutPassword TextInputLayout hint \"Password\" error \"Password too short\"", phone.Do("screen"));

            phone.Do("type signIn_txtInputLayoutPassword secret1");
            phone.Do("tap signUp_btnDescrIn");
            Assert.Contains("snackbar_text TextView \"An account with this e-mail already exists. Sign in instead.\"", phone.Do("screen"));

            phone.Do("tap layout_baseSignView_close");
            phone.Do("tap onboarding_signin");
            phone.Do("type signIn_txtInputLayoutEmail cat@example.com");
            phone.Do("type signIn_txtInputLayoutPassword secret2");
            phone.Do("tap signIn_btnDescrIn");
            var refused = phone.Do("screen");
            Assert.Contains("snackbar_text TextView \"The e-mail or password is not correct.\"", refused);
            // After a wrong password the sign-in button is still shown, so the app stayed on the
            // sign-in screen.
            Assert.Contains("signIn_btnDescrIn", refused);
        }
    }
}
