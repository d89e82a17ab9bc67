/*
 * Drives the app through Riverside Commons screen by screen with text commands, then checks both
 * the rendered screen text and the records the in-process server stored. Every test starts from
 * OpenRiversideAsync, which signs in and lands on the engage page, and disposes the app
 * asynchronously at the end. Commands run in order, and each step relies on the screen the
 * previous one left, so ShowUntil is used as a wait before any tap that needs a screen to have
 * loaded. Server-side checks go through Records, which filters a named collection with a predicate
 * over JSON fields.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Talrolio.Tests.App
{
    /// <summary>The forum, the directory and profiles, entities, groups and maps of the seed's Riverside Commons.</summary>
    [Collection("AndroidHost")]
    public class CommunityTests
    {
        /// <summary>
        /// Command that taps the element labelled with this single glyph; two tests run it before
        /// they open the directory and the Groups tab.
        /// </summary>
        const string Staff = "tap \"\uf19c\"";

        // Signs morgan@example.com in and opens Riverside Commons on its engage page.
        static async Task<TestApp> OpenRiversideAsync()
        {
            var app = await TestApp.SignInAsync("morgan@example.com");
            app.ShowUntil("Riverside Commons");
            // The group is chosen by its position in the list, so reordering the seed's groups
            // would change which group opens; the ShowUntil before it makes sure the list has
            // loaded.
            app.Run("item lvData 1");
            app.Run("tap \"ENGAGE\"");
            return app;
        }

        [Fact]
        public async Task ATopicTabShowsItsThreadsAndANewThreadWithAReplyReachesTheServer()
        {
            await using var app = await OpenRiversideAsync();
            // The engage page's seed thread must render before the Forum tab is tapped, and it
            // serves as the signal that loading is done.
            Assert.Contains("lblThreadTitle TextView \"Launch times\"", app.ShowUntil("Launch times"));
            app.Run("tap \"Forum\"");
            Assert.Contains("lbl_header TextView \"River news\"", app.ShowUntil("River news"));
            // On a fresh sign-in the Following filter is expected to be empty, so the test waits
            // for the empty-state row at index 0 rather than for threads to disappear.
            app.Run("tap vw_following");
            app.ShowUntil("[0]\n      lblText TextView \"No items found for this filter.\"");
            app.Run("tap vw_all");
            app.ShowUntil("River news");
            // This screen's thread list is addressed as lv_data, not lvData, and the command has
            // to use the id exactly as the screen has it.
            app.Run("item lv_data 0");
            Assert.Contains("lblThreadTitle TextView \"High water warning\"", app.ShowUntil("High water warning"));
            app.Run("tap btnAdd");
            app.Run("type txtBody Is the boathouse open Sunday?");
            // A post with a body but no title is refused with a dialog, so the title is typed only
            // after that refusal has been checked.
            app.Run("tap btnPost");
            Assert.Contains("dialog: You must provide some text", app.Run("show"));
            app.Run("type txtTitle Sunday opening");
            app.Run("tap btnPost");
            // Success is seen when the screen switches to ThreadDetailActivity with the body
            // visible.
            Assert.StartsWith("ThreadDetailActivity", app.ShowUntil("Is the boathouse open Sunday?"));
            // Tapping the reply control inside the first entry links the reply to that entry,
            // which is checked below through replyto_entry_id.
            app.Run("item lvData 0 lblReply");
            app.Run("type txtInput Yes, from nine.");
            app.Run("tap btnSend");
            Assert.Contains("lblText TextView \"Yes, from nine.\"", app.ShowUntil("Yes, from nine."));
            Assert.Contains("lblReplyingTo TextView \"Reply to post by Morgan Lake\"", app.Run("show"));
            // Following and favouriting are toggled here and checked only later, on the screen
            // shown after coming back, not in the server records.
            app.Run("tap lblFollowing");
            app.Run("item lvData 0 lblFavorite");

            // Assert.Single also proves that the post created exactly one thread with this title.
            var thread = Assert.Single(app.Records("threads", t => t["text"]?.ToString() == "Sunday opening"));
            // Ordering by rank puts the opening post at index 0 and the reply at index 1; the cast
            // to long assumes rank is stored as a number.
            var entries = app.Records("entrys", e => e["thread_id"]?.ToString() == thread["thread_id"]?.ToString()).OrderBy(e => (long)e["rank"]).ToArray();
            Assert.Equal(new[] { "Is the boathouse open Sunday?", "Yes, from nine." }, entries.Select(e => e["text"].ToString()));
            Assert.Equal(entries[0]["entry_id"].ToString(), entries[1]["replyto_entry_id"].ToString());
            // The opening entry must be stamped within five minutes of now; ToUniversalTime
            // normalises the parsed stamp before it is subtracted from UtcNow.
            Assert.True(DateTime.UtcNow - DateTime.Parse(entries[0]["stamp_utc"].ToString()).ToUniversalTime() < TimeSpan.FromMinutes(5));
            app.Run("back");
            Assert.Contains("lblThreadTitle TextView \"Sunday opening\"", app.ShowUntil("Sunday opening"));
            app.Run("item lvData 1");
            // The pattern needs the favourite glyph right after the body and a Following label
            // further on, which shows that both toggles made before leaving were kept; [\s\S]*
            // lets the match span newlines.
            Assert.Matches("\"Is the boathouse open Sunday\\?\"\n      lblFavorite TextView \"\uf004\"[\\s\\S]*lblFollowing TextView \"Following\"", app.ShowUntil("Yes, from nine."));

            // An edited title is saved on the same thread.
            app.Run("tap lblEditThread");
            app.Run("type txtTitle Sunday hours");
            app.Run("tap btnPost");
            Assert.Contains("lblHeader TextView \"Sunday hours\"", app.ShowUntil("ThreadDetailActivity"));
            // A single thread whose title starts with Sunday, carrying the original id, proves the
            // edit changed the thread in place rather than adding another.
            Assert.Equal(thread["thread_id"]?.ToString(), Assert.Single(app.Records("threads", t => t["text"]?.ToString().StartsWith("Sunday") == true))["thread_id"]?.ToString());
        }

        [Fact]
        public async Task TheDirectorysModesProfileEditorsRelatedPrincipalAndSearchWork()
        {
            await using var app = await OpenRiversideAsync();
            app.Run(Staff);
            app.ShowUntil("Senior Squad");
            app.Run("item lvData 0");
            var members = app.ShowUntil("Sky Banks");
            Assert.Contains("lblName TextView \"Kit Lake\"", members);
            Assert.Contains("lblMode TextView \"Members\"", members);
            app.Run("tap btnMode");
            var guardians = app.ShowUntil("Guardians");
            Assert.Contains("lblName TextView \"Jo Banks (jo)\"", app.ShowUntil("Jo Banks"));
            // Only the text from the first lblMode onward is searched, so names in the header are
            // ignored; in Guardians mode the member row must be gone from the list.
            Assert.DoesNotContain("Kit Lake", guardians.Substring(guardians.IndexOf("lblMode")));

            app.Run("back");
            app.Run("type txtFormSearch Morgan");
            app.ShowUntil("Morgan Lake (morgan)");
            app.Run("item lvData 0");
            app.ShowUntil("Boat length");
            // Row 9 is the numeric profile field being edited, so this index ties the test to the
            // seed's field order.
            app.Run("item lvData 9");
            app.Run("type txtEdit abc");
            app.Run("tap btnUpdate");
            // Non-numeric input is refused with an inline validation message rather than a dialog,
            // and the next value is typed into the same editor.
            Assert.Contains("lblValidation TextView \"You must provide a valid number\"", app.Run("show"));
            app.Run("type txtEdit 17.5");
            app.Run("tap btnUpdate");
            Assert.Contains("txtValue TextView \"17.5\"", app.ShowUntil("\"17.5\""));
            // The check looks for any stored field data of that account whose raw value is 17.5,
            // and it ignores the account's other field rows.
            Assert.Contains(app.Records("profilefielddatas", d => d["account_id"]?.ToString() == "6f1c2b9e-3d4a-4c6b-9a51-1e2f3a4b5c14"), d => d["data_raw"]?.ToString() == "17.5");

            // The related account row opens Kit's page, which offers the seed's command on a principal, and whose edit button opens PrincipalActivity.
            Assert.Contains("[3]\n      - LinearLayout (tappable)\n      lblName TextView \"Kit Lake\"", app.Run("show"));
            app.Run("item lvData 3");
            app.ShowUntil("Check the boat");
            // On the related page, lblEdit leads to PrincipalActivity, and the rename is confirmed
            // both by a toast and by exactly one principal row with the new name.
            app.Run("tap lblEdit");
            app.ShowUntil("PrincipalActivity");
            app.Run("type txtDisplayName Kit L.");
            app.Run("tap btnUpdate");
            Assert.Contains("toast: Profile updated successfully.", app.ShowUntil("toast:"));
            Assert.Single(app.Records("principals", p => p["display_name"]?.ToString() == "Kit L."));

            app.Run("back");
            app.Run("item lvData 1");
            // The tab label carries its count in parentheses, so the exact text must match for the
            // tap to land.
            app.Run("tap \"Forum (1)\"");
            Assert.Contains("lblText TextView \"I moved the boats up the slipway.\"", app.ShowUntil("slipway"));
        }

        [Fact]
        public async Task TheBoatsTabListsAnEntityAndItsDetailsFilter()
        {
            await using var app = await OpenRiversideAsync();
            app.Run("tap \"Boats\"");
            Assert.Contains("lblTextValue TextView \"Racing shell\"", app.ShowUntil("Swift Eight"));
            app.Run("item lvData 0");
            Assert.Contains("lblText TextView \"Rigging\"", app.ShowUntil("Hull check"));
            app.Run("type txtSearch Hull");
            // The search applies its filter after a delay, so a fixed wait of 1000 comes before
            // the check; without it the unfiltered list could still be on screen.
            app.Run("wait 1000");
            Assert.DoesNotContain("Rigging", app.Run("show"));
        }

        [Fact]
        public async Task GroupsJoinPostWithAGroupChosenAndOpenFromTheCrewsTab()
        {
            await using var app = await OpenRiversideAsync();
            app.Run(Staff);
            app.Run("tap \"Groups\"");
            app.ShowUntil("The boat trailer needs a new tyre");
            app.Run("tap lblMore");
            app.Run("menu 0");
            // The join list shows a group not yet joined with its join icon and label, directly
            // under its name and summary.
            Assert.Contains("lblName TextView \"Weekend Crew\"\n      lblSummary TextView \"Long rows on Saturdays\"\n      lblJoinIcon TextView \"\uf234\"\n      lblJoinGroup TextView \"Join Group\"", app.ShowUntil("Weekend Crew"));
            // Joining from row 2 must add exactly one member row for the group id checked next.
            app.Run("item lvData 2 lblJoinGroup");
            Assert.Contains("You have joined the Group!", app.ShowUntil("joined"));
            Assert.Single(app.Records("groupmembers", m => m["group_id"]?.ToString() == "14000000-0000-4000-8000-000000000053"));

            app.Run("tap vwText");
            app.Run("type txtCaption Crew photo day on Friday.");
            app.Run("tap btnUpload");
            // An upload with no team chosen is refused first; item txtTerm 1 then picks the second
            // entry of the team picker.
            Assert.Contains("dialog: You must select a Team", app.Run("show"));
            app.Run("item txtTerm 1");
            app.Run("tap btnUpload");
            app.ShowUntil("DashboardActivity");
            // The post is matched on both body and group id, so the check passes only if the
            // chosen team was saved with the post.
            Assert.Single(app.Records("posts", p => p["body"]?.ToString() == "Crew photo day on Friday." && p["group_id"]?.ToString() == "14000000-0000-4000-8000-000000000051"));

            app.Run("tap lblMore");
            app.Run("menu 1");
            Assert.Contains("lblName TextView \"Weekend Crew\"", app.ShowUntil("View Activity"));
            app.Run("item lvData 0");
            var detail = app.ShowUntil("Crew photo day on Friday.");
            Assert.Contains("lblHeader TextView \"MORNING CREW\"", detail);
            // A text-only post must not render an image view in the group detail.
            Assert.DoesNotContain("imgImage", detail);
            app.Run("back");
            // The Crews tab reaches a group detail as well, here through row 1, which must show a
            // different header.
            app.Run("tap \"Crews\"");
            app.Run("item lvData 1");
            Assert.Contains("lblHeader TextView \"EVENING CREW\"", app.ShowUntil("GroupDetailActivity"));
        }

        [Fact]
        public async Task TheMapTabListsTheMapsPoints()
        {
            await using var app = await OpenRiversideAsync();
            app.Run("tap \"Harbor map\"");
            var map = app.ShowUntil("51.5101");
            Assert.Contains("lblTitle TextView \"Harbor map\"", map);
            // The two points appear as latitude, longitude text rows, and the assertion fixes both
            // their order and their formatting.
            Assert.Contains("[0]\n      text1 TextView \"51.5074, -0.1278\"\n    [1]\n      text1 TextView \"51.5101, -0.1340\"", map);
        }
    }
}
