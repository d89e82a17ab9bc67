using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using AndroidHost;
using Talrolio.Native.RTC;
using TalrolioServer;
using Xunit;
using static Talrolio.Tests.App.StartTests;

namespace Talrolio.Tests.App
{
    /// <summary>A9, A10, A11: Harbor's events, conversations and programs on AndroidHost against the in-process server with the seed.</summary>
    [Collection("AndroidHost")]
    public class EventsConversationsProgramsTests
    {
        static async Task<(ServerHost, Device)> SignedInToHarborAsync()
        {
            // The app keeps one hub connection per faction in a static, as for its process; each test's device is a
            // new process with a new server, so an earlier test's connections go.
            var hubs = (ConcurrentDictionary<Guid, HubConnectionInfo>)typeof(RealTimeConnection).GetField("_HubConnections", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            foreach (var hub in hubs.Values) hub.Disconnect();
            hubs.Clear();
            var server = await ServerHost.StartAsync(seedFile: Seed);
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", server.ApiUrl);
            var device = new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly);
            ShowUntil(device, "OnboardIntroActivity");
            device.Run("tap btnLogin");
            device.Run("type txtUser sam@example.com");
            device.Run("type txtPassword talrolio-try");
            device.Run("tap btnPrimary");
            ShowUntil(device, "lblName TextView \"Harbor Rowing Club\"");
            device.Run("item lvData 0");
            ShowUntil(device, "ENGAGE");
            return (server, device);
        }

        static JsonObject[] Records(ServerHost server, string resource)
        {
            lock (server.Store.Sync) return server.Store.Resource(resource).Values.Select(r => (JsonObject)r.DeepClone()).ToArray();
        }

        [Fact]
        public async Task AnEventShowsItsPlaceAndItemsTakesAnAnswerWithAnItemAndARemark()
        {
            var (server, device) = await SignedInToHarborAsync();
            await using var _ = server;
            using var __ = device;
            device.Run("tap \"Events\"");
            ShowUntil(device, "Winter Regatta");
            device.Run("item lvData1 2");
            var detail = ShowUntil(device, "First aid kit");
            Assert.Contains("lblText TextView \"LOCATION\"\n    [2]\n      - TextView \"Harbor boathouse\"", detail);
            Assert.Contains("- TextView \"Winter Regatta for all crews.\"", detail);
            Assert.Contains("lblText TextView \"ITEM\"\n    [6]\n      - TextView \"Spare oars\"", detail);

            device.Run("tap btnResponse");
            device.Run("menu 1");
            device.Run("tap btnSelect");
            ShowUntil(device, "OccasionItemsActivity");
            device.Run("item lvData 1");
            device.Run("tap btnTentative");
            Assert.Contains("dialog: Tentative responses cannot claim Item.", ShowUntil(device, "cannot claim"));
            device.Run("tap btnAttend");
            Assert.StartsWith("OccasionActivity", ShowUntil(device, "You are attending."));
            var answer = Assert.Single(Records(server, "occasionresponses"));
            Assert.Equal(0, (int)answer["response"]);
            Assert.Equal("Hot tea", answer["claimed_items"]?[0]?["name"]?.ToString());

            device.Run("back");
            device.Run("item lvData1 2 lblComments");
            ShowUntil(device, "Bring warm gloves!");
            device.Run("type txtComment See you at the dock at 8.");
            device.Run("tap btnSend");
            Assert.Contains("- TextView \"See you at the dock at 8.\"\n      lblTimeAgo TextView \"@Sam Rivers", ShowUntil(device, "@Sam Rivers"));
            Assert.Contains(Records(server, "occasionremarks"), r => r["text"]?.ToString() == "See you at the dock at 8.");
        }

        [Fact]
        public async Task AConversationSendsAndTakesAnotherMembersMessageLive()
        {
            var (server, device) = await SignedInToHarborAsync();
            await using var _ = server;
            using var __ = device;
            device.Run("tap \"Conversations\"");
            ShowUntil(device, "Sam Rivers: Yes, see you there.");
            device.Run("item lvData 0");
            ShowUntil(device, "Morning! Are you rowing Tuesday?");
            device.Run("type txtMessage Sure, 7am at the dock.");
            device.Run("tap btnSend");
            ShowUntil(device, "Sure, 7am at the dock.");
            Assert.Contains(Records(server, "messages"), m => m["text"]?.ToString() == "Sure, 7am at the dock." && m["account_name"]?.ToString() == "Sam Rivers");

            var conversation = Records(server, "conversations").Single();
            lock (server.Store.Sync)
            {
                server.Store.Put("messages", new JsonObject
                {
                    ["conversation_id"] = conversation["conversation_id"]?.ToString(),
                    ["faction_id"] = conversation["faction_id"]?.ToString(),
                    ["account_id"] = conversation["creator_account_id"]?.ToString(),
                    ["account_name"] = "Alex Shore",
                    ["stamp_utc"] = DateTime.UtcNow.ToString("O"),
                    ["text"] = "Boat 3 is ours.",
                });
            }
            Assert.Contains("lblName TextView \"Alex Shore\"\n      lblDate TextView \"now\"\n      lblText TextView \"Boat 3 is ours.\"", ShowUntil(device, "Boat 3 is ours."));
        }

        [Fact]
        public async Task ProgramAssignmentsCompleteMoveAndTheProgramIsAccepted()
        {
            var (server, device) = await SignedInToHarborAsync();
            await using var _ = server;
            using var __ = device;
            device.Run("tap \"Programs\"");
            ShowUntil(device, "Long row");
            device.Run("item lvData 0 btnComplete");
            ShowUntil(device, "Erg 5k - [COMPLETED]");
            device.Run("item lvData 2 lblChangeDate");
            Assert.Contains("dialog: Change Date date 2027-03-11", device.Run("show"));
            device.Run("pick-date 2027 3 14");
            Assert.Contains("lblStamp TextView \"Mar 14, 2027\"", ShowUntil(device, "Mar 14, 2027"));
            var assignments = Records(server, "assignments");
            Assert.Equal(1, (int)assignments.Single(a => a["procedure_name"]?.ToString() == "Erg 5k")["assignment_response"]["completion"]);
            Assert.StartsWith("2027-03-14T08:00", assignments.Single(a => a["procedure_name"]?.ToString() == "Long row")["target_utc"]?.ToString());

            device.Run("tap vwPrograms");
            ShowUntil(device, "Four weeks of erg and core work.");
            device.Run("item lvData 0");
            Assert.Contains("lblText TextView \"WEEK ONE\"", ShowUntil(device, "Build the base: steady rows."));
            device.Run("tap btnPrimary");
            ShowUntil(device, "ProgramAssignmentsActivity");
            device.Run("tap btnAction");
            Assert.Contains("dialog: Program Started", ShowUntil(device, "Program Started"));
            Assert.NotNull(Records(server, "programs").Single(p => p["title"]?.ToString() == "Winter Training")["program_response"]);
        }
    }
}
