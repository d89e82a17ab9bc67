/*
 * Drives the earning wall, survey missions, redemption and billing screens on AndroidHost, then
 * checks what the seeded in-process server stored. Each test takes its app from
 * TestApp.SignInAsync and disposes it with await using, so every test starts from a freshly seeded
 * server. The first test walks from a group's floating button through the profile questions and a
 * survey to a redemption. The second puts a survey account on the server before the group opens.
 * The third fills the static purchase list of the billing implementation and empties it again in a
 * finally block.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using Xunit;

namespace Talrolio.Tests.App
{
    /// <summary>The rewards wall and billing on AndroidHost against the in-process server with the seed.</summary>
    [Collection("AndroidHost")]
    public class RewardsTests
    {
        [Fact]
        public async Task SurveysAnsweredEarnCreditsThatAnOfferSpends()
        {
            await using var app = await TestApp.SignInAsync();
            // Opens the first row of the dashboard, then the group's floating button, to reach the
            // earning bulletin.
            app.Run("item lvData 0");
            app.Run("tap vwBottomFab");
            Assert.StartsWith("BulletinDetailActivity", app.ShowUntil("Start earning"));
            app.Run("tap \"Start earning\"");

            // The shared profile wants a birthdate; then the profile question comes before the missions.
            app.Run("tap btnNext");
            // Next without a birthdate raises a dialog and stays on the screen; only after a date
            // is typed into txtInput does the second next lead to the profile question.
            Assert.Contains("dialog: You must provide your birthdate.", app.Run("show"));
            app.Run("type txtInput 05/14/1990");
            app.Run("back");
            app.Run("tap btnNext");
            Assert.Contains("How often do you row?", app.Run("show"));
            // Row 2 answers the profile question; this answer is one of the four unskipped
            // responses counted at the end.
            app.Run("item lvMultipleChoice 2");
            app.Run("tap btnMCSubmit");

            // The survey card reports three questions, which matches the third step shown later as
            // 3 of 3.
            Assert.Contains("lblQuestions TextView \"~3 Questions\"", app.ShowUntil("~3 Questions"));
            app.Run("item gvData 0");
            app.Run("tap btnSurveyNext");
            // Picking two rows before submitting makes a multiple-choice answer with two
            // answer_ids, which the records check at the end looks for.
            app.Run("item lvMultipleChoice 2");
            app.Run("item lvMultipleChoice 4");
            app.Run("tap btnMCSubmit");
            // The stored response_value of this open-ended answer is checked at the end.
            app.Run("type txtInput Lights on the dock");
            app.Run("tap btnOESubmit");
            Assert.Contains("lblProgress TextView \"3 of 3\"", app.Run("show"));
            // Grid ranking pairs a row with a column: row 2 goes to column 0 and row 5 to column
            // 1, then the grid is submitted.
            app.Run("item lvGridRank 2");
            app.Run("item clnGRChoose 0");
            app.Run("item lvGridRank 5");
            app.Run("item clnGRChoose 1");
            app.Run("tap btnGRSubmit");
            // Waiting for a credits value of 25 confirms the survey paid out before the empty
            // missions list is checked.
            var missions = app.ShowUntil("lblCreditsValue TextView \"25\"");
            Assert.Contains("There are no opportunities available", missions);

            // Redeeming the hoodie spends 20 of the 25 credits; after menu 0 the success message
            // must show.
            app.Run("tap \"Club hoodie\"");
            app.Run("tap \"Redeem\"");
            app.Run("menu 0");
            Assert.Contains("Redemption submitted successfully", app.Run("show"));
            app.Run("tap btnDismiss");
            // The redeemed list shows the new redemption with status Preparing.
            app.Run("tap lblRedeemed");
            var redemptions = app.ShowUntil("Club hoodie");
            Assert.Contains("txtStatus TextView \"Preparing\"", redemptions);

            // Four answers are unskipped: the profile question plus the survey's three. The
            // balance left is 25 - 20 = 5, and the single redemption records the 20 spent.
            var answers = app.Records("suzyresponses");
            Assert.Equal(4, answers.Count(a => (bool?)a["skipped"] == false));
            Assert.Contains(answers, a => a["input"]?["response"]?["response_value"]?.ToString() == "Lights on the dock");
            Assert.Contains(answers, a => (a["input"]?["response"]?["answer_ids"] as System.Text.Json.Nodes.JsonArray)?.Count == 2);
            Assert.Equal(5, (int)app.Records("suzyaccountfactions").Single()["total_unredeemed_points"]);
            Assert.Equal(20, (int)app.Records("suzyredemptions").Single()["redeemed_points"]);
            // The survey account ends with status value 3, the value the next test seeds directly.
            Assert.Equal(3, (int)app.Records("suzyaccounts").Single()["suzy_account_status"]);
        }

        [Fact]
        public async Task AnActiveSurveyAccountsMissionsShowOnTheFabOnceTheGroupOpens()
        {
            await using var app = await TestApp.SignInAsync();
            const string sam = "6f1c2b9e-3d4a-4c6b-9a51-1e2f3a4b5c01";
            // The survey account is put on the server under the signed-in account's id, with the
            // same status value 3 that the earning flow leaves behind. Opening the group must then
            // give the floating button its missions label.
            app.Put("suzyaccounts", new JsonObject { ["suzy_account_id"] = sam, ["account_id"] = sam, ["suzy_account_status"] = 3,
                ["profile_data"] = new JsonObject { ["first_name"] = "Sam", ["handle"] = "sam" } });
            app.Run("item lvData 0");
            app.ShowUntil("lblFabText TextView \"Donations Available\"");
        }

        [Fact]
        public async Task APlanShowsItsStorePriceAndBuyingItFailsUnpaid()
        {
            await using var app = await TestApp.SignInAsync();
            app.Run("tap btnBurger");
            app.Run("tap \"Manage Billing..\"");
            // The billing list is read once its later entries have loaded, and the first plan's
            // label is checked on the same screen.
            var billing = app.ShowUntil("Talrolio Team");
            Assert.StartsWith("BillingActivity", billing);
            Assert.Contains("lblText TextView \"Talrolio Plus\"", billing);

            // Taps the purchase button inside row 3 rather than the row itself, which opens the
            // plan's detail.
            app.Run("item lvData 3 btnPurchase");
            var plan = app.ShowUntil("Subscribe Now");
            Assert.StartsWith("BillingDetailActivity", plan);
            Assert.Contains("lblPrice TextView \"$4.99/month\"", plan);
            app.Run("tap \"Subscribe Now\"");
            // With the store's purchase list empty, subscribing ends in the payment-authorization
            // dialog.
            Assert.Contains("dialog: Your store account is unable to authorize payments", app.Run("show"));

            // A purchase the store reports (this test's own) goes to the server to apply, which refuses it.
            InAppBillingImplementation.Purchases.Add(new InAppBillingPurchase { Id = "GPA.0001", ProductId = "talrolio.plus.monthly" });
            // Purchases is static and shared across the process, so the finally block empties it
            // even when an assertion fails.
            try
            {
                app.Run("back");
                // The toast and the refusal dialog must both appear in the same screen dump.
                app.Run("tap \"Subscribe Now\"");
                var refused = app.Run("show");
                Assert.Contains("toast: The purchase could not be verified with the store.", refused);
                Assert.Contains("dialog: Unable to verify purchase", refused);
            }
            finally
            {
                InAppBillingImplementation.Purchases.Clear();
            }

            // After billing is closed, row 9 of the side menu opens the history. Only one
            // principal redemption exists and no seat names the default faction, so the refused
            // purchase left neither behind.
            app.Run("back");
            app.Run("tap btnClose");
            app.Run("item lvData 9");
            var history = app.ShowUntil("1x Talrolio Plus");
            Assert.StartsWith("BillingHistoryActivity", history);
            Assert.Contains("lblPoints TextView \"-50 Credits\"", history);
            Assert.Single(app.Records("principalredemptions"));
            Assert.DoesNotContain(app.Records("seats"), s => s["faction_id"]?.ToString() == Talrolio.Native.CoreAssumptions.DEFAULT_FACTION.ToString());
        }
    }
}
