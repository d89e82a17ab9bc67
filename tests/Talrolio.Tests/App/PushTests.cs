using System;
using System.Threading.Tasks;
using Xunit;

namespace Talrolio.Tests.App
{
    /// <summary>Pushes and links reach their screens on AndroidHost against the in-process server with the seed.</summary>
    [Collection("AndroidHost")]
    public class PushTests
    {
        const string Choir = "0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a02";
        const string Program = "5a000000-0000-4000-8000-000000000001";

        [Fact]
        public async Task APushOpenedSignedOutOpensItsItemAfterSignInAndTheDeviceTokenIsRegistered()
        {
            await using var app = await TestApp.StartAsync();
            app.ShowUntil("OnboardIntroActivity");

            app.Run("push {\"type\":\"InstantProgramRemark\",\"target_identifier\":\"" + Choir + "\",\"type_argument\":\"" + Program + "\",\"alert\":\"New remark on Spring concert pieces\"}");
            Assert.Contains("notification [0]: Social Talrolio: New remark on Spring concert pieces", app.ShowUntil("notification [0]"));
            app.Run("notification 0");
            app.SignIn();
            Assert.StartsWith("ProgramRemarksActivity", app.ShowUntil("ProgramRemarksActivity"));

            // The group opened on the way registered the token Firebase handed the app.
            Assert.Single(app.Records("pushtokens", t => t["account_id"]?.ToString() == "6f1c2b9e-3d4a-4c6b-9a51-1e2f3a4b5c01" && t["platform"]?.ToString() == "droid"));

            // Sam signs out and alex signs in on the same device: the one token Firebase made is registered for alex.
            app.Run("back");
            app.Run("tap btnBurger");
            app.Run("item lvData 16");
            app.SignIn("alex@example.com");
            Assert.Single(app.Records("pushtokens", t => t["account_id"]?.ToString() == "6f1c2b9e-3d4a-4c6b-9a51-1e2f3a4b5c02"));
        }

        [Fact]
        public async Task ALinkOpensItsItemAfterSignInAndASignUpLinkSignsOutForItsCode()
        {
            await using var app = await TestApp.StartAsync();
            app.ShowUntil("OnboardIntroActivity");

            app.Run("open-link zenvirio://app.community-host.example/view/m/" + Choir + "/programs/" + Program + "/discussion");
            Assert.StartsWith("OnboardIntroActivity", app.Run("show"));
            app.SignIn();
            Assert.StartsWith("ProgramRemarksActivity", app.ShowUntil("ProgramRemarksActivity"));

            app.Run("open-link zenvirio://jump/l/HARBOR");
            Assert.Contains("Provide Your Identity", app.ShowUntil("OnboardIdentityActivity"));
            app.SignUp();
            Assert.Contains("lblTitle TextView \"Harbor Rowing Club\"", app.ShowUntil("Harbor Rowing Club"));
            // The new account is in no faction but Harbor: the rewards button takes its default label.
            Assert.Contains("lblFabText TextView \"Donations\"", app.ShowUntil("lblFabText TextView \"Donations\""));
            lock (app.Server.Store.Sync) Assert.Equal(new[] { Guid.Parse("0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a01") }, app.Server.Store.Users.Find(u => u.email == "robin@example.com").factions);
        }
    }
}
