using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using AndroidHost;
using TalrolioServer;
using Xunit;
using static Talrolio.Tests.App.StartTests;

namespace Talrolio.Tests.App
{
    /// <summary>A12-A16: the forum, the directory and profiles, entities, groups and maps of the seed's Riverside Commons.</summary>
    [Collection("AndroidHost")]
    public class CommunityTests
    {
        const string Staff = "tap \"\uf19c\"";

        // Signs morgan@example.com in and opens Riverside Commons on its engage page.
        static async Task<(ServerHost, Device)> OpenRiversideAsync()
        {
            var server = await ServerHost.StartAsync(seedFile: Seed);
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", server.ApiUrl);
            var device = new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly);
            ShowUntil(device, "OnboardIntroActivity");
            device.Run("tap btnLogin");
            device.Run("type txtUser morgan@example.com");
            device.Run("type txtPassword talrolio-try");
            device.Run("tap btnPrimary");
            ShowUntil(device, "Riverside Commons");
            device.Run("item lvData 1");
            device.Run("tap \"ENGAGE\"");
            return (server, device);
        }

        static JsonObject[] Records(ServerHost server, string resource, Func<JsonObject, bool> keep)
        {
            lock (server.Store.Sync) return server.Store.Resource(resource).Values.Where(keep).Select(r => (JsonObject)r.DeepClone()).ToArray();
        }

        [Fact]
        public async Task ATopicTabShowsItsThreadsAndANewThreadWithAReplyReachesTheServer()
        {
            var (server, device) = await OpenRiversideAsync();
            await using var _ = server;
            using var __ = device;
            Assert.Contains("lblThreadTitle TextView \"Launch times\"", ShowUntil(device, "Launch times"));
            device.Run("tap \"Forum\"");
            Assert.Contains("lbl_header TextView \"River news\"", ShowUntil(device, "River news"));
            device.Run("item lv_data 0");
            ShowUntil(device, "High water warning");
            device.Run("tap btnAdd");
            device.Run("type txtBody Is the boathouse open Sunday?");
            device.Run("tap btnPost");
            Assert.Contains("dialog: You must provide some text", device.Run("show"));
            device.Run("type txtTitle Sunday opening");
            device.Run("tap btnPost");
            Assert.StartsWith("ThreadDetailActivity", ShowUntil(device, "Is the boathouse open Sunday?"));
            device.Run("item lvData 0 lblReply");
            device.Run("type txtInput Yes, from nine.");
            device.Run("tap btnSend");
            Assert.Contains("lblText TextView \"Yes, from nine.\"", ShowUntil(device, "Yes, from nine."));
            Assert.Contains("lblReplyingTo TextView \"Reply to post by Morgan Lake\"", device.Run("show"));

            var thread = Assert.Single(Records(server, "threads", t => t["text"]?.ToString() == "Sunday opening"));
            var entries = Records(server, "entrys", e => e["thread_id"]?.ToString() == thread["thread_id"]?.ToString()).OrderBy(e => (long)e["rank"]).ToArray();
            Assert.Equal(new[] { "Is the boathouse open Sunday?", "Yes, from nine." }, entries.Select(e => e["text"].ToString()));
            Assert.Equal(entries[0]["entry_id"].ToString(), entries[1]["replyto_entry_id"].ToString());
            Assert.True(DateTime.UtcNow - DateTime.Parse(entries[0]["stamp_utc"].ToString()).ToUniversalTime() < TimeSpan.FromMinutes(5));
            device.Run("back");
            Assert.Contains("lblThreadTitle TextView \"Sunday opening\"", ShowUntil(device, "Sunday opening"));
        }

        [Fact]
        public async Task TheDirectorysModesProfileEditorsRelatedPrincipalAndSearchWork()
        {
            var (server, device) = await OpenRiversideAsync();
            await using var _ = server;
            using var __ = device;
            device.Run(Staff);
            ShowUntil(device, "Senior Squad");
            device.Run("item lvData 0");
            var members = ShowUntil(device, "Sky Banks");
            Assert.Contains("lblName TextView \"Kit Lake\"", members);
            Assert.Contains("lblMode TextView \"Members\"", members);
            device.Run("tap btnMode");
            var guardians = ShowUntil(device, "Guardians");
            Assert.Contains("lblName TextView \"Jo Banks (jo)\"", ShowUntil(device, "Jo Banks"));
            Assert.DoesNotContain("Kit Lake", guardians.Substring(guardians.IndexOf("lblMode")));

            device.Run("back");
            device.Run("type txtFormSearch Morgan");
            ShowUntil(device, "Morgan Lake (morgan)");
            device.Run("item lvData 0");
            ShowUntil(device, "Boat length");
            device.Run("item lvData 9");
            device.Run("type txtEdit abc");
            device.Run("tap btnUpdate");
            Assert.Contains("lblValidation TextView \"You must provide a valid number\"", device.Run("show"));
            device.Run("type txtEdit 17.5");
            device.Run("tap btnUpdate");
            Assert.Contains("txtValue TextView \"17.5\"", ShowUntil(device, "\"17.5\""));
            Assert.Contains(Records(server, "profilefielddatas", d => d["account_id"]?.ToString() == "6f1c2b9e-3d4a-4c6b-9a51-1e2f3a4b5c14"), d => d["data_raw"]?.ToString() == "17.5");

            // The related account row opens Kit's page, whose edit button opens PrincipalActivity.
            Assert.Contains("[3]\n      - LinearLayout (tappable)\n      lblName TextView \"Kit Lake\"", device.Run("show"));
            device.Run("item lvData 3");
            ShowUntil(device, "lblEdit");
            device.Run("tap lblEdit");
            ShowUntil(device, "PrincipalActivity");
            device.Run("type txtDisplayName Kit L.");
            device.Run("tap btnUpdate");
            Assert.Contains("toast: Profile updated successfully.", ShowUntil(device, "toast:"));
            Assert.Single(Records(server, "principals", p => p["display_name"]?.ToString() == "Kit L."));

            device.Run("back");
            device.Run("item lvData 1");
            device.Run("tap \"Forum (1)\"");
            Assert.Contains("lblText TextView \"I moved the boats up the slipway.\"", ShowUntil(device, "slipway"));
        }

        [Fact]
        public async Task TheBoatsTabListsAnEntityAndItsDetailsFilter()
        {
            var (server, device) = await OpenRiversideAsync();
            await using var _ = server;
            using var __ = device;
            device.Run("tap \"Boats\"");
            Assert.Contains("lblTextValue TextView \"Racing shell\"", ShowUntil(device, "Swift Eight"));
            device.Run("item lvData 0");
            Assert.Contains("lblText TextView \"Rigging\"", ShowUntil(device, "Hull check"));
            device.Run("type txtSearch Hull");
            device.Run("wait 1000");
            Assert.DoesNotContain("Rigging", device.Run("show"));
        }

        [Fact]
        public async Task GroupsJoinPostWithAGroupChosenAndOpenFromTheCrewsTab()
        {
            var (server, device) = await OpenRiversideAsync();
            await using var _ = server;
            using var __ = device;
            device.Run(Staff);
            device.Run("tap \"Groups\"");
            ShowUntil(device, "The boat trailer needs a new tyre");
            device.Run("tap lblMore");
            device.Run("menu 0");
            Assert.Contains("lblName TextView \"Weekend Crew\"\n      lblSummary TextView \"Long rows on Saturdays\"\n      lblJoinIcon TextView \"\uf234\"\n      lblJoinGroup TextView \"Join Group\"", ShowUntil(device, "Weekend Crew"));
            device.Run("item lvData 2 lblJoinGroup");
            Assert.Contains("You have joined the Group!", ShowUntil(device, "joined"));
            Assert.Single(Records(server, "groupmembers", m => m["group_id"]?.ToString() == "14000000-0000-4000-8000-000000000053"));

            device.Run("tap vwText");
            device.Run("type txtCaption Crew photo day on Friday.");
            device.Run("tap btnUpload");
            Assert.Contains("dialog: You must select a Team", device.Run("show"));
            device.Run("item txtTerm 1");
            device.Run("tap btnUpload");
            ShowUntil(device, "DashboardActivity");
            Assert.Single(Records(server, "posts", p => p["body"]?.ToString() == "Crew photo day on Friday." && p["group_id"]?.ToString() == "14000000-0000-4000-8000-000000000051"));

            device.Run("tap lblMore");
            device.Run("menu 1");
            Assert.Contains("lblName TextView \"Weekend Crew\"", ShowUntil(device, "View Activity"));
            device.Run("item lvData 0");
            var detail = ShowUntil(device, "Crew photo day on Friday.");
            Assert.Contains("lblHeader TextView \"MORNING CREW\"", detail);
            Assert.DoesNotContain("imgImage", detail);
            device.Run("back");
            device.Run("tap \"Crews\"");
            device.Run("item lvData 1");
            Assert.Contains("lblHeader TextView \"EVENING CREW\"", ShowUntil(device, "GroupDetailActivity"));
        }

        [Fact]
        public async Task TheMapTabListsTheMapsPoints()
        {
            var (server, device) = await OpenRiversideAsync();
            await using var _ = server;
            using var __ = device;
            device.Run("tap \"Harbor map\"");
            var map = ShowUntil(device, "51.5101");
            Assert.Contains("lblTitle TextView \"Harbor map\"", map);
            Assert.Contains("[0]\n      text1 TextView \"51.5074, -0.1278\"\n    [1]\n      text1 TextView \"51.5101, -0.1340\"", map);
        }
    }
}
