/*
 * Exercises events, conversations and programs in the first group of the group list after sign-in,
 * checking screen text and the server's stored records. SignedInToHarborAsync waits for the
 * group's name row, picks row 0 and waits for ENGAGE. The conversation test also acts as a second
 * account through the SDK to push a message while the app is open. The program test edits and adds
 * assignment records with Put before opening its tab, so the app reads them on load.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Xunit;

namespace Talrolio.Tests.App
{
    /// <summary>Harbor's events, conversations and programs on AndroidHost against the in-process server with the seed.</summary>
    [Collection("AndroidHost")]
    public class EventsConversationsProgramsTests
    {
        static async Task<TestApp> SignedInToHarborAsync()
        {
            var app = await TestApp.SignInAsync();
            app.ShowUntil("lblName TextView \"Harbor Rowing Club\"");
            app.Run("item lvData 0");
            app.ShowUntil("ENGAGE");
            return app;
        }

        [Fact]
        public async Task AnEventShowsItsPlaceAndItemsTakesAnAnswerWithAnItemAndARemark()
        {
            await using var app = await SignedInToHarborAsync();
            app.Run("tap \"Events\"");
            app.ShowUntil("Winter Regatta");
            // lvData1 is the events screen's own list id, and row 1 opens the event whose detail
            // follows.
            app.Run("item lvData1 1");
            var detail = app.ShowUntil("First aid kit");
            // The asserted fragments include list indexes, so they fix the section order: each
            // label row is directly followed by its value.
            Assert.Contains("lblText TextView \"LOCATION\"\n    [2]\n      - TextView \"Harbor boathouse\"", detail);
            Assert.Contains("- TextView \"Winter Regatta for all crews.\"", detail);
            Assert.Contains("lblText TextView \"ITEM\"\n    [6]\n      - TextView \"Spare oars\"", detail);

            app.Run("tap btnResponse");
            app.Run("menu 1");
            app.Run("tap btnSelect");
            app.ShowUntil("OccasionItemsActivity");
            app.Run("item lvData 1");
            app.Run("tap btnTentative");
            // An answer of Tentative with an item claimed is refused with a dialog, and attending
            // is then accepted.
            Assert.Contains("dialog: Tentative responses cannot claim Item.", app.ShowUntil("cannot claim"));
            app.Run("tap btnAttend");
            Assert.StartsWith("OccasionActivity", app.ShowUntil("You are attending."));
            app.Run("tap \"Add to Calendar\"");
            // Exactly one response may exist; Add to Calendar sets calendar_id, and the claimed
            // item's name must come through on the stored answer.
            var answer = Assert.Single(app.Records("occasionresponses"));
            Assert.Equal("1", answer["calendar_id"]?.ToString());
            Assert.Equal(0, (int)answer["response"]);
            Assert.Equal("Hot tea", answer["claimed_items"]?[0]?["name"]?.ToString());

            app.Run("back");
            // The attendee count on the list row updates after going back.
            Assert.Contains("lblAttendees TextView \"1 \"", app.ShowUntil("Winter Regatta"));
            app.Run("item lvData1 1 lblComments");
            app.ShowUntil("Bring warm gloves!");
            app.Run("type txtComment See you at the dock at 8.");
            app.Run("tap btnSend");
            // The remark must show with the poster's name directly after its text.
            Assert.Contains("- TextView \"See you at the dock at 8.\"\n      lblTimeAgo TextView \"@Sam Rivers", app.ShowUntil("@Sam Rivers"));
            Assert.NotEmpty(app.Records("occasionremarks", r => r["text"]?.ToString() == "See you at the dock at 8."));
        }

        [Fact]
        public async Task AConversationSendsAndTakesAnotherMembersMessageLive()
        {
            await using var app = await SignedInToHarborAsync();
            app.Run("tap \"Conversations\"");
            app.ShowUntil("Sam Rivers: Yes, see you there.");
            app.Run("item lvData 0");
            app.ShowUntil("Morning! Are you rowing Tuesday?");
            app.Run("type txtMessage Sure, 7am at the dock.");
            app.Run("tap btnSend");
            app.ShowUntil("Sure, 7am at the dock.");
            // The sent message must be stored under the signed-in member's name.
            Assert.NotEmpty(app.Records("messages", m => m["text"]?.ToString() == "Sure, 7am at the dock." && m["account_name"]?.ToString() == "Sam Rivers"));
            app.Run("back");
            Assert.Contains("Sam Rivers: Sure, 7am at the dock.", app.Run("show"));
            app.Run("item lvData 0");

            // The seed must hold exactly one conversation, and the injected message reuses its ids
            // so it lands in the open thread.
            var conversation = app.Records("conversations").Single();
            app.Put("messages", new JsonObject
            {
                ["conversation_id"] = conversation["conversation_id"]?.ToString(),
                ["faction_id"] = conversation["faction_id"]?.ToString(),
                ["account_id"] = conversation["creator_account_id"]?.ToString(),
                ["account_name"] = "Alex Shore",
                ["stamp_utc"] = DateTime.UtcNow.ToString("O"),
                ["text"] = "Boat 3 is ours.",
            });
            // A message put straight into the store must appear on the open conversation screen,
            // dated "now".
            Assert.Contains("lblName TextView \"Alex Shore\"\n      lblDate TextView \"now\"\n      lblText TextView \"Boat 3 is ours.\"", app.ShowUntil("Boat 3 is ours."));

            // Back on the conversations list, alex's next message shows as the banner, whose tap opens the conversation.
            app.Run("back");
            // A second SDK client logs in as another seed account and uses its api key and secret
            // to send a message while the app shows the list, which must then pop up as a dialog.
            var alex = (await new Talrolio.SDK.TalrolioSDK(app.Server.ApiUrl).Auth.LoginAsync(new AuthLoginInput { user = "alex@example.com", password = "talrolio-try" })).item;
            await new Talrolio.SDK.TalrolioSDK(alex.api_key, alex.api_secret, app.Server.ApiUrl).Conversations.CreateMessageAsync(new Message
            {
                conversation_id = Guid.Parse(conversation["conversation_id"]?.ToString()),
                stamp_utc = DateTime.UtcNow,
                text = "Is the trailer free?",
            });
            Assert.Contains("dialog: popup\n    vwRoot LinearLayout (tappable)\n    lblMessage TextView \"Is the trailer free?\"", app.ShowUntil("dialog: popup"));
            // Tapping the popup's root opens that conversation, with both members in the header.
            app.Run("tap vwRoot");
            var opened = app.ShowUntil("lblText TextView \"Is the trailer free?\"");
            Assert.StartsWith("ConversationActivity", opened);
            Assert.Contains("lblHeader TextView \"Alex Shore, Sam Rivers\"", opened);
        }

        [Fact]
        public async Task ProgramAssignmentsCompleteMoveAndTheProgramIsAccepted()
        {
            // The seed dates the long row 11 days after the day the server starts, at 08:00; it is moved 3 days on.
            var longRow = DateTime.UtcNow.Date.AddDays(11);
            var moved = longRow.AddDays(3);
            await using var app = await SignedInToHarborAsync();
            // Erg 5k's step asks for a time (an admin text and a text answer).
            var erg = app.Records("assignments", a => a["procedure_name"]?.ToString() == "Erg 5k").Single();
            // The steps are replaced wholesale with one step carrying one meta, and the ids are
            // fresh on every run.
            erg["steps"] = new JsonArray(new JsonObject { ["step_id"] = Guid.NewGuid().ToString(), ["name"] = "Row", ["step_metas"] = new JsonArray(new JsonObject
                { ["step_meta_id"] = Guid.NewGuid().ToString(), ["request_kind"] = 1, ["response_kind"] = 1, ["request_prompt"] = "Row hard", ["response_prompt"] = "Your time" }) });
            app.Put("assignments", erg);
            // An assignment with no response yet shows as pending.
            var later = DateTime.UtcNow.Date.AddDays(20).ToString("O");
            // The added assignment has no steps and is due 20 days ahead.
            app.Put("assignments", new JsonObject { ["assignment_id"] = Guid.NewGuid().ToString(), ["faction_id"] = "0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a01", ["priority"] = 4,
                ["target_utc"] = later, ["target_relative"] = later, ["procedure_name"] = "Stretch", ["pending"] = true, ["steps"] = new JsonArray() });
            app.Run("tap \"Programs\"");
            // The pattern needs a COMPLETE button before the Stretch label with no "[" between
            // them, so both sit in the same list row.
            Assert.Matches("btnComplete Button \"COMPLETE\"[^\\[]*lblText TextView \"Stretch\"", app.ShowUntil("Stretch"));
            // The time is typed before row 0 is completed and is stored as that step's response
            // data.
            app.Run("type txtInput 19:45");
            app.Run("item lvData 0 btnComplete");
            app.ShowUntil("Erg 5k - [COMPLETED]");
            app.Run("item lvData 2 lblChangeDate");
            // Row 2's change-date dialog must open on the current target date, formatted
            // yyyy-MM-dd.
            Assert.Contains("dialog: Change Date date " + longRow.ToString("yyyy-MM-dd"), app.Run("show"));
            app.Run($"pick-date {moved.Year} {moved.Month} {moved.Day}");
            // The invariant culture keeps the expected month abbreviation independent of the test
            // machine's culture.
            var stamp = moved.ToString("MMM d, yyyy", CultureInfo.InvariantCulture);
            Assert.Contains($"lblStamp TextView \"{stamp}\"", app.ShowUntil(stamp));
            app.Run("item lvData 2 lblDownload");
            // lblDownload stores calendar id "1" on that assignment's response.
            Assert.Equal("1", app.Records("assignmentresponses").Single(r => r["assignment_id"]?.ToString() == "c2000000-0000-4000-8000-000000000003")["calendar_id"]?.ToString());
            Assert.Single(app.Records("assignmentresponsedatas", d => d["response_raw"]?.ToString() == "19:45"));
            var assignments = app.Records("assignments");
            Assert.Equal(1, (int)assignments.Single(a => a["procedure_name"]?.ToString() == "Erg 5k")["assignment_response"]["completion"]);
            // Only the date moves, and the time of day stays 08:00, so the check fixes both.
            Assert.StartsWith(moved.ToString("yyyy-MM-dd") + "T08:00", assignments.Single(a => a["procedure_name"]?.ToString() == "Long row")["target_utc"]?.ToString());
            app.Run("tap vwDiscuss");
            app.Run("tap vwCurrent");
            // Switching tabs away and back reloads the current list, which must still show the
            // moved date.
            Assert.Contains($"lblStamp TextView \"{stamp}\"", app.ShowUntil("Long row"));

            app.Run("tap vwPrograms");
            app.ShowUntil("Four weeks of erg and core work.");
            app.Run("item lvData 0");
            Assert.Contains("lblText TextView \"WEEK ONE\"", app.ShowUntil("Build the base: steady rows."));
            app.Run("tap btnPrimary");
            app.ShowUntil("ProgramAssignmentsActivity");
            app.Run("tap btnAction");
            Assert.Contains("dialog: Program Started", app.ShowUntil("Program Started"));
            // After btnPrimary and btnAction, the program's record must carry a program_response.
            Assert.NotNull(app.Records("programs").Single(p => p["title"]?.ToString() == "Winter Training")["program_response"]);
        }
    }
}
