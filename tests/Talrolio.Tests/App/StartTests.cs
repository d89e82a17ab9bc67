/*
 * Takes the app from its intro screen through failed and successful sign-in to sign-out. The login
 * screen must stay put twice, once for a wrong password and once for an empty e-mail, before the
 * seed's password reaches the dashboard. Sign-out is checked both on screen and in the server's
 * stored user.
 */
using System.Threading.Tasks;
using Xunit;

namespace Talrolio.Tests.App
{
    /// <summary>The app starts on AndroidHost against the in-process server, signs in and signs out.</summary>
    [Collection("AndroidHost")]
    public class StartTests
    {
        [Fact]
        public async Task SignInReachesDashboardWithTheAccountsGroups()
        {
            await using var app = await TestApp.StartAsync();

            Assert.Contains("btnLogin", app.ShowUntil("OnboardIntroActivity"));
            app.Run("tap btnLogin");
            Assert.StartsWith("LoginActivity", app.Run("show"));

            // A wrong password keeps the login screen and shows its error; ShowUntil waits for it
            // because the answer arrives off the command's thread.
            app.Run("type txtUser sam@example.com");
            app.Run("type txtPassword wrong");
            app.Run("tap btnPrimary");
            var wrong = app.ShowUntil("The e-mail or password is wrong.");
            Assert.StartsWith("LoginActivity", wrong);
            Assert.Contains("The e-mail or password is wrong.", wrong);

            // Only the e-mail is emptied and the password stays filled in, so only the e-mail
            // message is expected.
            app.Run("type txtUser ");
            app.Run("tap btnPrimary");
            var empty = app.ShowUntil("You must provide your email");
            Assert.StartsWith("LoginActivity", empty);
            Assert.Contains("You must provide your email", empty);

            app.Run("type txtUser sam@example.com");
            app.Run("type txtPassword talrolio-try");
            app.Run("tap btnPrimary");
            // The dashboard must list both of the account's groups; waiting on the choir means the
            // list has finished loading.
            var dashboard = app.ShowUntil("Northside Choir");
            Assert.StartsWith("DashboardActivity", dashboard);
            Assert.Contains("Harbor Rowing Club", dashboard);
            Assert.Contains("Northside Choir", dashboard);

            // Sign out from the side menu: its last row.
            app.Run("tap btnBurger");
            Assert.Contains("[16]\n      lblText TextView \"Sign Out\"", app.Run("show"));
            app.Run("item lvData 16");
            Assert.StartsWith("OnboardIntroActivity", app.ShowUntil("OnboardIntroActivity"));
            // Signing out clears the user's api_secret on the server, which is read under the
            // store's Sync lock.
            lock (app.Server.Store.Sync) Assert.Null(app.Server.Store.Users.Find(u => u.email == "sam@example.com").api_secret);
        }
    }
}
