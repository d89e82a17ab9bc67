/*
 * Walks the app shell on AndroidHost: sign-up and joining a group by its code, the tabs of group
 * homes, the alerts tab and account settings. Each test starts a fresh seeded server through
 * TestApp and drives the screens by commands. It reads server state under the store's Sync lock,
 * either directly or through TestApp.Records and the Handle helper. Side-menu and dashboard rows
 * are addressed by index, so the tests depend on their row order.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Talrolio.Tests.App
{
    /// <summary>The app's shell on AndroidHost against the in-process server with the seed.</summary>
    [Collection("AndroidHost")]
    public class ShellTests
    {
        /// <summary>
        /// The group's faction id from the seed; Default is the faction that sign-up joins first,
        /// as the first test asserts.
        /// </summary>
        static readonly Guid Harbor = Guid.Parse("0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a01");
        static readonly Guid Default = Talrolio.Native.CoreAssumptions.DEFAULT_FACTION;

        /// <summary>
        /// Looks up a member handle under the store lock. Single finds the user by email and then
        /// the one members row for that faction and account, so a missing or duplicated row throws
        /// instead of returning null.
        /// </summary>
        static string Handle(TestApp app, string email, Guid faction)
        {
            lock (app.Server.Store.Sync)
            {
                var user = app.Server.Store.Users.Single(u => u.email == email);
                return app.Server.Store.Resource("members").Values.Single(m => m["faction_id"]?.ToString() == faction.ToString() && m["account_id"]?.ToString() == user.account_id.ToString())["handle"]?.ToString();
            }
        }

        [Fact]
        public async Task SignUpJoinsTheAppsFactionThenAGroupFoundByItsCode()
        {
            await using var app = await TestApp.StartAsync();
            app.ShowUntil("OnboardIntroActivity");
            app.Run("tap btnRegister");
            app.Run("tap btnPrimary");
            // Pressing the primary button with the identity fields empty keeps the identity screen
            // and shows the name message.
            Assert.StartsWith("OnboardIdentityActivity", app.ShowUntil("You must provide your name"));
            app.Run("menu 0");
            app.SignUp();
            // Finishing sign-up lands on the app's own faction, where the new member's handle is
            // the one typed during sign-up.
            Assert.Contains("lblTitle TextView \"Social Talrolio\"", app.ShowUntil("ENGAGE"));
            Assert.Equal("robin", Handle(app, "robin@example.com", Default));

            app.Run("tap btnBurger");
            // Row 7 of the side menu must be the join entry before it is tapped by index.
            Assert.Contains("[7]\n      lblText TextView \"Join Talrolio..\"", app.Run("show"));
            app.Run("item lvData 7");
            // An unknown code lists only a no-results line. The group's code then finds the group,
            // and its row opens that group's home.
            app.Run("type txtSearch NOSUCHCLUB");
            app.Run("tap btnPrimary");
            app.ShowUntil("text1 TextView \"No results for NOSUCHCLUB\"");
            app.Run("type txtSearch HARBOR");
            app.Run("tap btnPrimary");
            app.ShowUntil("text1 TextView \"Harbor Rowing Club\"");
            app.Run("item lvData 0");
            Assert.Contains("ENGAGE", app.ShowUntil("lblTitle TextView \"Harbor Rowing Club\""));
            // The account's factions are in join order: the default faction from sign-up first,
            // then the group joined by its code.
            lock (app.Server.Store.Sync) Assert.Equal(new[] { Default, Harbor }, app.Server.Store.Users.Single(u => u.email == "robin@example.com").factions);

            // Signed in, the dashboard stands on nothing: back leaves the app, not for the intro.
            app.Run("back");
            Assert.StartsWith("(no screen", app.Run("show"));
        }

        [Fact]
        public async Task TheGroupHomesPagesAndTabsOpenTheirScreens()
        {
            await using var app = await TestApp.SignInAsync();
            // Row 0 is the app's own faction; its ENGAGE page and Events tab show the schedule.
            Assert.Contains("lblName TextView \"Social Talrolio\"", app.ShowUntil("Social Talrolio"));
            app.Run("item lvData 0");
            app.Run("tap \"ENGAGE\"");
            app.Run("tap \"Events\"");
            Assert.Contains("lblSchedule TextView \"schedule\"", app.Run("show"));
            // The tab labelled by that single character opens a form search field, and BROWSE then
            // shows tappable rows.
            app.Run("tap \"\uf19c\"");
            Assert.Contains("txtFormSearch EditText", app.Run("show"));
            app.Run("tap \"BROWSE\"");
            Assert.Contains("vwText LinearLayout (tappable)", app.Run("show"));

            // The side menu switches to the Choir: its tabs past the fifth sit in the More row, and
            // the Programs tab carries the dot of the program the server holds as new.
            app.Run("tap btnBurger");
            // Row 6 of the side menu switches to the choir. The wait is for text on its home, so
            // the tab row has been built before it is read.
            app.Run("item lvData 6");
            var choir = app.ShowUntil("Rehearsals on Thursdays");
            // The marker character must follow the Programs label directly and must not follow
            // Forms, so the dot belongs to one tab only.
            Assert.Contains("TextView \"Programs\"\n  - TextView \"\uf111\"", choir);
            Assert.DoesNotContain("TextView \"Forms\"\n  - TextView \"\uf111\"", choir);
            // Opening Groups from the More row titles the screen with the choir's name.
            app.Run("tap btnMore");
            app.Run("tap \"Groups\"");
            Assert.Contains("lblTitle TextView \"Groups - Rehearsals on Thursdays\"", app.Run("show"));
        }

        [Fact]
        public async Task TheNotificationsTabListsTheServersAndOpensTheirItems()
        {
            await using var app = await TestApp.SignInAsync();
            app.ShowUntil("Social Talrolio");
            // A notification for the choir faction, stamped now, is added before the choir opens,
            // so the alerts list loads it along with the seed's entries.
            app.Put("notifications", new System.Text.Json.Nodes.JsonObject
            {
                ["faction_id"] = "0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a02",
                ["account_id"] = "6f1c2b9e-3d4a-4c6b-9a51-1e2f3a4b5c01",
                ["stamp_utc"] = DateTime.UtcNow.ToString("O"),
                ["header_format"] = "Concert dress: black",
                ["body"] = "Black shirts for the spring concert",
            });
            // Row 1 of the dashboard is the choir, and Alerts sits under More.
            app.Run("item lvData 1");
            app.Run("tap btnMore");
            app.Run("tap \"Alerts\"");
            var alerts = app.ShowUntil("Concert dress: black");
            // Row 0 holds the seeded program notification with an empty avatar, and the seeded
            // rehearsal notice is also listed. The screen was awaited until the added entry
            // appeared.
            Assert.Contains("[0]\n      vwRoot LinearLayout (tappable)\n      lblAvatar TextView \"\"\n      lblHeader TextView \"New program: Spring concert pieces\"", alerts);
            Assert.Contains("lblHeader TextView \"Rehearsal moved\"", alerts);

            app.Run("item lvData 0");
            // Opening row 0 goes to that program's detail, with its name in upper case; back
            // returns to the choir's alerts.
            Assert.Contains("lblText TextView \"SPRING CONCERT PIECES\"", app.ShowUntil("ProgramDetailActivity"));
            app.Run("back");
            Assert.Contains("lblTitle TextView \"Alerts - Rehearsals on Thursdays\"", app.Run("show"));
        }

        [Fact]
        public async Task AccountSettingsKeepAnAliasAPushSettingAndALanguage()
        {
            await using var app = await TestApp.SignInAsync();
            app.ShowUntil("lblName TextView \"Social Talrolio\"");
            app.Run("tap btnBurger");
            app.Run("tap lblSettings");
            // The profile screen is awaited until the handle field holds the seed's handle, then
            // checked for its language and push rows.
            var profile = app.ShowUntil("txtHandle EditText \"sam\"");
            Assert.Contains("lblLanguage TextView \"Language\"", profile);
            Assert.Contains("lblPushSettings TextView \"Push Settings\"", profile);

            // Row 0 opens the alias screen. After the update toast, the server's members row for
            // the default faction carries the new handle.
            app.Run("item lvData 0");
            app.ShowUntil("AccountAliasActivity");
            app.Run("type txtHandle sam-at-home");
            app.Run("tap btnUpdate");
            Assert.Contains("toast: Profile updated successfully.", app.ShowUntil("toast:"));
            Assert.Equal("sam-at-home", Handle(app, "sam@example.com", Default));

            app.Run("tap lblPushSettings");
            app.ShowUntil("btnSend Button \"Send Test\"");
            // Row 0 of the push settings is toggled and saved. The stored pushsettings record then
            // has NoCommentAddedToOwned set to true, and reopening shows the check character on
            // that row.
            app.Run("item lvData 0");
            app.Run("tap btnUpdate");
            Assert.Contains("toast: Settings Saved", app.ShowUntil("toast:"));
            Assert.Equal("true", app.Records("pushsettings").Single()["NoCommentAddedToOwned"]?.ToString());
            app.Run("tap lblPushSettings");
            Assert.Contains("\"Someone comments on your posts.\"\n      lblCheck TextView \"\uf096\"", app.ShowUntil("btnSend"));
            // Send Test must add exactly one record to the server's pushes.
            app.Run("tap btnSend");
            Assert.Contains("toast: Push sent", app.ShowUntil("toast:"));
            Assert.Single(app.Records("pushes"));

            app.Run("back");
            app.Run("tap lblLanguage");
            // Choosing spinner entry 1 and updating returns to the dashboard. Reopening the
            // language screen shows entry 1 still selected, so the choice was kept.
            app.Run("item txtLanguage 1");
            app.Run("tap btnUpdate");
            app.ShowUntil("DashboardActivity");
            app.Run("tap btnBurger");
            app.Run("tap lblSettings");
            app.Run("tap lblLanguage");
            Assert.Contains("txtLanguage Spinner selected 1", app.ShowUntil("LanguageActivity"));
        }
    }
}
