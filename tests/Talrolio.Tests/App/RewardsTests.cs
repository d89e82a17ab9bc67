using System;
using System.Linq;
using System.Threading.Tasks;
using AndroidHost;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using TalrolioServer;
using Xunit;
using static Talrolio.Tests.App.StartTests;

namespace Talrolio.Tests.App
{
    /// <summary>A17, A18: the rewards wall and billing on AndroidHost against the in-process server with the seed.</summary>
    [Collection("AndroidHost")]
    public class RewardsTests
    {
        static async Task<(ServerHost, Device)> SignInAsync()
        {
            var server = await ServerHost.StartAsync(seedFile: Seed);
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", server.ApiUrl);
            var device = new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly);
            ShowUntil(device, "OnboardIntroActivity");
            device.Run("tap btnLogin");
            device.Run("type txtUser sam@example.com");
            device.Run("type txtPassword talrolio-try");
            device.Run("tap btnPrimary");
            return (server, device);
        }

        [Fact]
        public async Task SurveysAnsweredEarnCreditsThatAnOfferSpends()
        {
            var (server, device) = await SignInAsync();
            await using var _ = server;
            using var __ = device;
            device.Run("item lvData 0");
            device.Run("tap vwBottomFab");
            Assert.StartsWith("BulletinDetailActivity", ShowUntil(device, "Start earning"));
            device.Run("tap \"Start earning\"");

            // The shared profile wants a birthdate; then the profile question comes before the missions.
            device.Run("tap btnNext");
            Assert.Contains("dialog: You must provide your birthdate.", device.Run("show"));
            device.Run("type txtInput 05/14/1990");
            device.Run("back");
            device.Run("tap btnNext");
            Assert.Contains("How often do you row?", device.Run("show"));
            device.Run("item lvMultipleChoice 2");
            device.Run("tap btnMCSubmit");

            Assert.Contains("lblQuestions TextView \"~3 Questions\"", ShowUntil(device, "~3 Questions"));
            device.Run("item gvData 0");
            device.Run("tap btnSurveyNext");
            device.Run("item lvMultipleChoice 2");
            device.Run("item lvMultipleChoice 4");
            device.Run("tap btnMCSubmit");
            device.Run("type txtInput Lights on the dock");
            device.Run("tap btnOESubmit");
            Assert.Contains("lblProgress TextView \"3 of 3\"", device.Run("show"));
            device.Run("item lvGridRank 2");
            device.Run("item clnGRChoose 0");
            device.Run("item lvGridRank 5");
            device.Run("item clnGRChoose 1");
            device.Run("tap btnGRSubmit");
            var missions = ShowUntil(device, "lblCreditsValue TextView \"25\"");
            Assert.Contains("There are no opportunities available", missions);

            device.Run("tap \"Club hoodie\"");
            device.Run("tap \"Redeem\"");
            device.Run("menu 0");
            Assert.Contains("Redemption submitted successfully", device.Run("show"));
            device.Run("tap btnDismiss");
            device.Run("tap lblRedeemed");
            var redemptions = ShowUntil(device, "Club hoodie");
            Assert.Contains("txtStatus TextView \"Preparing\"", redemptions);

            lock (server.Store.Sync)
            {
                var answers = server.Store.Resource("suzyresponses").Values;
                Assert.Equal(4, answers.Count(a => (bool?)a["skipped"] == false));
                Assert.Contains(answers, a => a["input"]?["response"]?["response_value"]?.ToString() == "Lights on the dock");
                Assert.Contains(answers, a => (a["input"]?["response"]?["answer_ids"] as System.Text.Json.Nodes.JsonArray)?.Count == 2);
                Assert.Equal(5, (int)server.Store.Resource("suzyaccountfactions").Values.Single()["total_unredeemed_points"]);
                Assert.Equal(20, (int)server.Store.Resource("suzyredemptions").Values.Single()["redeemed_points"]);
                Assert.Equal(3, (int)server.Store.Resource("suzyaccounts").Values.Single()["suzy_account_status"]);
            }
        }

        [Fact]
        public async Task APlanShowsItsStorePriceAndBuyingItFailsUnpaid()
        {
            var (server, device) = await SignInAsync();
            await using var _ = server;
            using var __ = device;
            device.Run("tap btnBurger");
            device.Run("tap \"Manage Billing..\"");
            var billing = ShowUntil(device, "Talrolio Team");
            Assert.StartsWith("BillingActivity", billing);
            Assert.Contains("lblText TextView \"Talrolio Plus\"", billing);

            device.Run("item lvData 3 btnPurchase");
            var plan = ShowUntil(device, "Subscribe Now");
            Assert.StartsWith("BillingDetailActivity", plan);
            Assert.Contains("lblPrice TextView \"$4.99/month\"", plan);
            device.Run("tap \"Subscribe Now\"");
            Assert.Contains("dialog: Your store account is unable to authorize payments", device.Run("show"));

            // A purchase the store reports (this test's own) goes to the server to apply, which refuses it.
            InAppBillingImplementation.Purchases.Add(new InAppBillingPurchase { Id = "GPA.0001", ProductId = "talrolio.plus.monthly" });
            try
            {
                device.Run("back");
                device.Run("tap \"Subscribe Now\"");
                var refused = device.Run("show");
                Assert.Contains("toast: The purchase could not be verified with the store.", refused);
                Assert.Contains("dialog: Unable to verify purchase", refused);
            }
            finally
            {
                InAppBillingImplementation.Purchases.Clear();
            }

            device.Run("back");
            device.Run("tap btnClose");
            device.Run("item lvData 9");
            var history = ShowUntil(device, "1x Talrolio Plus");
            Assert.StartsWith("BillingHistoryActivity", history);
            Assert.Contains("lblPoints TextView \"-50 Credits\"", history);
            lock (server.Store.Sync)
            {
                Assert.Single(server.Store.Resource("principalredemptions").Values);
                Assert.DoesNotContain(server.Store.Resource("seats").Values, s => s["faction_id"]?.ToString() == Talrolio.Native.CoreAssumptions.DEFAULT_FACTION.ToString());
            }
        }
    }
}
