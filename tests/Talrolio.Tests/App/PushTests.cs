using System;
using System.Threading.Tasks;
using AndroidHost;
using TalrolioServer;
using Xunit;
using static Talrolio.Tests.App.StartTests;

namespace Talrolio.Tests.App
{
    /// <summary>A21, A22: pushes and links reach their screens on AndroidHost against the in-process server with the seed.</summary>
    [Collection("AndroidHost")]
    public class PushTests
    {
        const string Choir = "0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a02";
        const string Program = "5a000000-0000-4000-8000-000000000001";

        static void SignIn(Device device)
        {
            device.Run("tap btnLogin");
            device.Run("type txtUser sam@example.com");
            device.Run("type txtPassword talrolio-try");
            device.Run("tap btnPrimary");
        }

        [Fact]
        public async Task APushOpenedSignedOutOpensItsItemAfterSignInAndTheDeviceTokenIsRegistered()
        {
            await using var server = await ServerHost.StartAsync(seedFile: Seed);
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", server.ApiUrl);
            using var device = new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly);
            ShowUntil(device, "OnboardIntroActivity");

            device.Run("push {\"type\":\"InstantProgramRemark\",\"target_identifier\":\"" + Choir + "\",\"type_argument\":\"" + Program + "\",\"alert\":\"New remark on Spring concert pieces\"}");
            Assert.Contains("notification [0]: Social Talrolio: New remark on Spring concert pieces", ShowUntil(device, "notification [0]"));
            device.Run("notification 0");
            SignIn(device);
            Assert.StartsWith("ProgramRemarksActivity", ShowUntil(device, "ProgramRemarksActivity"));

            // The group opened on the way registered the token Firebase handed the app.
            lock (server.Store.Sync)
            {
                var device_token = server.Store.Resource("pushtokens")["6f1c2b9e-3d4a-4c6b-9a51-1e2f3a4b5c01"];
                Assert.Matches("^[0-9a-f]{32}$", device_token["token"]?.ToString());
                Assert.Equal("droid", device_token["platform"]?.ToString());
            }
        }

        [Fact]
        public async Task ALinkOpensItsItemAfterSignInAndASignUpLinkSignsOutForItsCode()
        {
            await using var server = await ServerHost.StartAsync(seedFile: Seed);
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", server.ApiUrl);
            using var device = new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly);
            ShowUntil(device, "OnboardIntroActivity");

            device.Run("open-link zenvirio://app.community-host.example/view/m/" + Choir + "/programs/" + Program + "/discussion");
            Assert.StartsWith("OnboardIntroActivity", device.Run("show"));
            SignIn(device);
            Assert.StartsWith("ProgramRemarksActivity", ShowUntil(device, "ProgramRemarksActivity"));

            device.Run("open-link zenvirio://jump/l/HARBOR");
            Assert.Contains("Provide Your Identity", ShowUntil(device, "OnboardIdentityActivity"));
            device.Run("type txtFirstName Robin");
            device.Run("type txtLastName Shore");
            device.Run("type txtHandle robin");
            device.Run("tap btnPrimary");
            ShowUntil(device, "OnboardAccountActivity");
            device.Run("type txtEmail robin@example.com");
            device.Run("type txtPassword oars-up");
            device.Run("tap chkTerms");
            device.Run("tap btnPrimary");
            Assert.Contains("lblTitle TextView \"Harbor Rowing Club\"", ShowUntil(device, "Harbor Rowing Club"));
            lock (server.Store.Sync) Assert.Contains(Guid.Parse("0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a01"), server.Store.Users.Find(u => u.email == "robin@example.com").factions);
        }
    }
}
