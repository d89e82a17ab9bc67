using System;
using System.Linq;
using System.Threading.Tasks;
using AndroidHost;
using TalrolioServer;
using Xunit;
using static Talrolio.Tests.App.StartTests;

namespace Talrolio.Tests.App
{
    /// <summary>A3, A4, A19, A20: the app's shell on AndroidHost against the in-process server with the seed.</summary>
    [Collection("AndroidHost")]
    public class ShellTests
    {
        static readonly Guid Harbor = Guid.Parse("0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a01");
        static readonly Guid Default = Talrolio.Native.CoreAssumptions.DEFAULT_FACTION;

        static async Task<(ServerHost, Device)> StartAsync()
        {
            var server = await ServerHost.StartAsync(seedFile: Seed);
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", server.ApiUrl);
            return (server, new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly));
        }

        static async Task<(ServerHost, Device)> SignInAsync()
        {
            var (server, device) = await StartAsync();
            ShowUntil(device, "OnboardIntroActivity");
            device.Run("tap btnLogin");
            device.Run("type txtUser sam@example.com");
            device.Run("type txtPassword talrolio-try");
            device.Run("tap btnPrimary");
            return (server, device);
        }

        static string Handle(ServerHost server, string email, Guid faction)
        {
            lock (server.Store.Sync)
            {
                var user = server.Store.Users.Single(u => u.email == email);
                return server.Store.Resource("members").Values.Single(m => m["faction_id"]?.ToString() == faction.ToString() && m["account_id"]?.ToString() == user.account_id.ToString())["handle"]?.ToString();
            }
        }

        [Fact]
        public async Task SignUpJoinsTheAppsFactionThenAGroupFoundByItsCode()
        {
            var (server, device) = await StartAsync();
            await using var _ = server;
            using var __ = device;
            ShowUntil(device, "OnboardIntroActivity");
            device.Run("tap btnRegister");
            device.Run("tap btnPrimary");
            Assert.StartsWith("OnboardIdentityActivity", ShowUntil(device, "You must provide your name"));
            device.Run("menu 0");
            device.Run("type txtFirstName Robin");
            device.Run("type txtLastName Shore");
            device.Run("type txtHandle robin");
            device.Run("tap btnPrimary");
            ShowUntil(device, "OnboardAccountActivity");
            device.Run("type txtEmail robin@example.com");
            device.Run("type txtPassword oars-up");
            device.Run("tap chkTerms");
            device.Run("tap btnPrimary");
            Assert.Contains("lblTitle TextView \"Social Talrolio\"", ShowUntil(device, "ENGAGE"));
            Assert.Equal("robin", Handle(server, "robin@example.com", Default));

            device.Run("tap btnBurger");
            Assert.Contains("[7]\n      lblText TextView \"Join Talrolio..\"", device.Run("show"));
            device.Run("item lvData 7");
            device.Run("type txtSearch HARBOR");
            device.Run("tap btnPrimary");
            ShowUntil(device, "text1 TextView \"Harbor Rowing Club\"");
            device.Run("item lvData 0");
            Assert.Contains("ENGAGE", ShowUntil(device, "lblTitle TextView \"Harbor Rowing Club\""));
            lock (server.Store.Sync) Assert.Equal(new[] { Default, Harbor }, server.Store.Users.Single(u => u.email == "robin@example.com").factions);

            // Signed in, the dashboard stands on nothing: back leaves the app, not for the intro.
            device.Run("back");
            Assert.StartsWith("(no screen", device.Run("show"));
        }

        [Fact]
        public async Task TheGroupHomesPagesAndTabsOpenTheirScreens()
        {
            var (server, device) = await SignInAsync();
            await using var _ = server;
            using var __ = device;
            Assert.Contains("lblName TextView \"Social Talrolio\"", ShowUntil(device, "Social Talrolio"));
            device.Run("item lvData 0");
            device.Run("tap \"ENGAGE\"");
            device.Run("tap \"Events\"");
            Assert.Contains("lblSchedule TextView \"schedule\"", device.Run("show"));
            device.Run("tap \"\uf19c\"");
            Assert.Contains("txtFormSearch EditText", device.Run("show"));
            device.Run("tap \"BROWSE\"");
            Assert.Contains("vwText LinearLayout (tappable)", device.Run("show"));

            // The side menu switches to the Choir: its tabs past the fifth sit in the More row, and
            // the Programs tab carries the dot of the program the server holds as new.
            device.Run("tap btnBurger");
            device.Run("item lvData 6");
            var choir = ShowUntil(device, "Rehearsals on Thursdays");
            Assert.Contains("TextView \"Programs\"\n  - TextView \"\uf111\"", choir);
            Assert.DoesNotContain("TextView \"Forms\"\n  - TextView \"\uf111\"", choir);
            device.Run("tap btnMore");
            device.Run("tap \"Groups\"");
            Assert.Contains("lblTitle TextView \"Groups - Rehearsals on Thursdays\"", device.Run("show"));

            device.Run("tap btnBurger");
            device.Run("item lvData 16");
            Assert.StartsWith("OnboardIntroActivity", ShowUntil(device, "OnboardIntroActivity"));
            lock (server.Store.Sync) Assert.Null(server.Store.Users.Single(u => u.email == "sam@example.com").api_secret);
        }

        [Fact]
        public async Task TheNotificationsTabListsTheServersAndOpensTheirItems()
        {
            var (server, device) = await SignInAsync();
            await using var _ = server;
            using var __ = device;
            ShowUntil(device, "Social Talrolio");
            lock (server.Store.Sync) server.Store.Put("notifications", new System.Text.Json.Nodes.JsonObject
            {
                ["faction_id"] = "0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a02",
                ["account_id"] = server.Store.Users.Single(u => u.email == "sam@example.com").account_id.ToString(),
                ["stamp_utc"] = DateTime.UtcNow.ToString("O"),
                ["header_format"] = "Concert dress: black",
                ["body"] = "Black shirts for the spring concert",
            });
            device.Run("item lvData 1");
            device.Run("tap btnMore");
            device.Run("tap \"Alerts\"");
            var alerts = ShowUntil(device, "Concert dress: black");
            Assert.Contains("[0]\n      vwRoot LinearLayout (tappable)\n      lblAvatar TextView \"\"\n      lblHeader TextView \"New program: Spring concert pieces\"", alerts);
            Assert.Contains("lblHeader TextView \"Rehearsal moved\"", alerts);

            device.Run("item lvData 0");
            Assert.Contains("lblText TextView \"SPRING CONCERT PIECES\"", ShowUntil(device, "ProgramDetailActivity"));
            device.Run("back");
            Assert.Contains("lblTitle TextView \"Alerts - Rehearsals on Thursdays\"", device.Run("show"));
        }

        [Fact]
        public async Task AccountSettingsKeepAnAliasAPushSettingAndALanguage()
        {
            var (server, device) = await SignInAsync();
            await using var _ = server;
            using var __ = device;
            ShowUntil(device, "lblName TextView \"Social Talrolio\"");
            device.Run("tap btnBurger");
            device.Run("tap lblSettings");
            var profile = ShowUntil(device, "txtHandle EditText \"sam\"");
            Assert.Contains("lblLanguage TextView \"Language\"", profile);
            Assert.Contains("lblPushSettings TextView \"Push Settings\"", profile);

            device.Run("item lvData 0");
            ShowUntil(device, "AccountAliasActivity");
            device.Run("type txtHandle sam-at-home");
            device.Run("tap btnUpdate");
            Assert.Contains("toast: Profile updated successfully.", ShowUntil(device, "toast:"));
            Assert.Equal("sam-at-home", Handle(server, "sam@example.com", Default));

            device.Run("tap lblPushSettings");
            ShowUntil(device, "btnSend Button \"Send Test\"");
            device.Run("item lvData 0");
            device.Run("tap btnUpdate");
            Assert.Contains("toast: Settings Saved", ShowUntil(device, "toast:"));
            lock (server.Store.Sync) Assert.Equal("true", server.Store.Resource("pushsettings").Values.Single()["NoCommentAddedToOwned"]?.ToString());
            device.Run("tap lblPushSettings");
            Assert.Contains("\"Someone comments on your posts.\"\n      lblCheck TextView \"\uf096\"", ShowUntil(device, "btnSend"));
            device.Run("tap btnSend");
            Assert.Contains("toast: Push sent", ShowUntil(device, "toast:"));
            lock (server.Store.Sync) Assert.Single(server.Store.Resource("pushes").Values);

            device.Run("back");
            device.Run("tap lblLanguage");
            device.Run("item txtLanguage 1");
            device.Run("tap btnUpdate");
            ShowUntil(device, "DashboardActivity");
            device.Run("tap btnBurger");
            device.Run("tap lblSettings");
            device.Run("tap lblLanguage");
            Assert.Contains("txtLanguage Spinner selected 1", ShowUntil(device, "LanguageActivity"));
        }
    }
}
