using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using AndroidHost;
using TalrolioServer;
using Xunit;

namespace Talrolio.Tests.App
{
    /// <summary>A1/A2: the app starts on AndroidHost against the in-process server, signs in and signs out.</summary>
    [Collection("AndroidHost")]
    public class StartTests
    {
        // The server's seed file, found from the test's folder up to the repository.
        internal static string Seed
        {
            get
            {
                for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                {
                    var seed = Path.Combine(dir.FullName, "stubs", "TalrolioServer", "seed.json");
                    if (File.Exists(seed)) return seed;
                }
                throw new FileNotFoundException("stubs/TalrolioServer/seed.json");
            }
        }

        // Runs the command, then shows the screen until it contains the text (the app works on other threads).
        internal static string ShowUntil(Device device, string text)
        {
            string screen = null;
            for (int i = 0; i < 100 && (screen == null || !screen.Contains(text)); i++)
            {
                if (screen != null) Thread.Sleep(100);
                screen = device.Run("show");
            }
            return screen;
        }

        [Fact]
        public async Task SignInReachesDashboardWithTheAccountsGroups()
        {
            await using var server = await ServerHost.StartAsync(seedFile: Seed);
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", server.ApiUrl);
            using var device = new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly);

            Assert.Contains("btnLogin", ShowUntil(device, "OnboardIntroActivity"));
            device.Run("tap btnLogin");
            Assert.StartsWith("LoginActivity", device.Run("show"));

            device.Run("type txtUser sam@example.com");
            device.Run("type txtPassword wrong");
            device.Run("tap btnPrimary");
            var wrong = ShowUntil(device, "The e-mail or password is wrong.");
            Assert.StartsWith("LoginActivity", wrong);
            Assert.Contains("The e-mail or password is wrong.", wrong);

            device.Run("type txtUser ");
            device.Run("tap btnPrimary");
            var empty = ShowUntil(device, "You must provide your email");
            Assert.StartsWith("LoginActivity", empty);
            Assert.Contains("You must provide your email", empty);
            device.Run("menu 0");

            device.Run("type txtUser sam@example.com");
            device.Run("type txtPassword talrolio-try");
            device.Run("tap btnPrimary");
            var dashboard = ShowUntil(device, "Northside Choir");
            Assert.StartsWith("DashboardActivity", dashboard);
            Assert.Contains("Harbor Rowing Club", dashboard);
            Assert.Contains("Northside Choir", dashboard);

            // Sign out from the side menu: its last row.
            device.Run("tap btnBurger");
            Assert.Contains("[16]\n      lblText TextView \"Sign Out\"", device.Run("show"));
            device.Run("item lvData 16");
            Assert.StartsWith("OnboardIntroActivity", ShowUntil(device, "OnboardIntroActivity"));
        }
    }
}
