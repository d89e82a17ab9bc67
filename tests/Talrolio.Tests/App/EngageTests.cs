using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using AndroidHost;
using TalrolioServer;
using Xunit;
using static Talrolio.Tests.App.StartTests;

namespace Talrolio.Tests.App
{
    /// <summary>A5-A8: the feed, bulletins, documents and forms, from sign-in, against the in-process server with the seed.</summary>
    [Collection("AndroidHost")]
    public class EngageTests
    {
        const string Sam = "6f1c2b9e-3d4a-4c6b-9a51-1e2f3a4b5c01";

        // The server with the seed, and the app signed in as sam, in the group (row N of the group list).
        static async Task<(ServerHost, Device)> InGroupAsync(int group)
        {
            var server = await ServerHost.StartAsync(seedFile: Seed);
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", server.ApiUrl);
            var device = new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly);
            ShowUntil(device, "OnboardIntroActivity");
            device.Run("tap btnLogin");
            device.Run("type txtUser sam@example.com");
            device.Run("type txtPassword talrolio-try");
            device.Run("tap btnPrimary");
            ShowUntil(device, "Northside Choir");
            device.Run("item lvData " + group);
            return (server, device);
        }

        // The server's records of the resource that match, once there are any (the app sends from other threads).
        static JsonObject[] Held(ServerHost server, string resource, Func<JsonObject, bool> match)
        {
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
            {
                lock (server.Store.Sync)
                {
                    var found = server.Store.Resource(resource).Values.Where(match).ToArray();
                    if (found.Length > 0) return found;
                }
            }
            return new JsonObject[0];
        }

        [Fact]
        public async Task A5_APhotoPostGoesUpToTheSignedUrlAndShowsInTheFeed()
        {
            var (server, device) = await InGroupAsync(0);
            await using var _ = server;
            using var __ = device;
            device.Run("tap \"BROWSE\"");
            ShowUntil(device, "First crew out at dawn");

            // A picked photo of 2000 x 1500 is fitted in 1280 x 1280 before it goes up.
            var photo = Path.Combine(Path.GetTempPath(), "river-" + Guid.NewGuid() + ".png");
            File.WriteAllBytes(photo, new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 7, 208, 0, 0, 5, 220, 8, 2, 0, 0, 0 });
            device.Run("tap vwPhoto");
            device.Run("menu 1");
            device.Run("pick-file " + photo);
            Assert.StartsWith("MediaUploadConfirmActivity", ShowUntil(device, "MediaUploadConfirmActivity"));
            device.Run("type txtCaption Oars out at six");
            device.Run("tap btnUpload");

            var post = Assert.Single(Held(server, "posts", p => p["payload"]?.ToString() == "Oars out at six"));
            string fileId = post["image"]["raw_url"].ToString().Split('/').Last();
            var file = server.Store.Files.Single(f => f.id.ToString() == fileId);
            Assert.Equal(new byte[] { 0, 0, 5, 0, 0, 0, 3, 192 }, file.bytes.Skip(16).Take(8).ToArray());

            // The feed shows it first once refreshed (Show Recent) after the app has the post back.
            string feed = null;
            for (int i = 0; i < 20 && feed?.Contains("Oars out at six") != true; i++)
            {
                device.Run("tap lblMore");
                device.Run("menu 1");
                feed = device.Run("show");
            }
            Assert.Contains("Oars out at six", feed);
            Assert.True(feed.IndexOf("Oars out at six") < feed.IndexOf("First crew out at dawn"));
        }

        [Fact]
        public async Task A6_AnAnswerAndASaveReachTheServerAndTheSavedFilterListsOnlyTheSaved()
        {
            var (server, device) = await InGroupAsync(1);
            await using var _ = server;
            using var __ = device;
            ShowUntil(device, "Regatta on Sunday?");
            device.Run("item lv_data 1 btnResponse");
            device.Run("menu 2");
            Assert.Contains("lblResponse TextView \"Your Response: Yes\"", device.Run("show"));
            var bulletin = Assert.Single(Held(server, "bulletins", b => b["set_response_by"]?[Sam] != null));
            Assert.Equal(1, (int)bulletin["set_response_by"][Sam]["response_rated"]);

            device.Run("item lv_data 2 lblSaved");
            Assert.Single(Held(server, "bulletins", b => (bool?)b["set_favorite_by"]?[Sam] == true));
            device.Run("tap vw_filter_saved");
            var saved = ShowUntil(device, "Boathouse closed Monday");
            Assert.DoesNotContain("Regatta on Sunday?", saved);
        }

        [Fact]
        public async Task A7_ViewOrSignOpensTheSignersPageAndTheItemComesBackSigned()
        {
            var (server, device) = await InGroupAsync(0);
            await using var _ = server;
            using var __ = device;
            device.Run("tap \"Docs\"");
            ShowUntil(device, "Season pack");
            device.Run("item lvData 1");
            device.Run("item lvData 2");
            ShowUntil(device, "VIEW OR SIGN");
            device.Run("tap btnSign");
            Assert.Contains("url=" + server.ApiUrl + "/documents/signing/", ShowUntil(device, "DocumentSignActivity"));

            device.Run("back");
            var signed = ShowUntil(device, "Document Complete");
            Assert.Contains("txtDescription TextView \"Signed\"", signed);
            var item = Assert.Single(Held(server, "seatpackageitems", i => (int?)i["status"] == 3));
            Assert.Equal("Waiver", item["package_item"]["name"].ToString());
        }

        [Fact]
        public async Task A8_ARequiredAnswerLeftEmptyIsRefusedThenTheFormIsSubmitted()
        {
            var (server, device) = await InGroupAsync(0);
            await using var _ = server;
            using var __ = device;
            device.Run("tap \"Forms\"");
            ShowUntil(device, "Crew survey");
            device.Run("item lvData 0");
            ShowUntil(device, "Your seat in the boat");

            device.Run("tap btnSubmit");
            Assert.Contains("toast: You must provide an answer", device.Run("show"));
            device.Run("type txtInput Bow seat");
            device.Run("tap btnSubmit");

            var form = Assert.Single(Held(server, "forms", f => f["form_response"]?["response_data"]?.AsArray().Any(a => a?["response_raw"]?.ToString() == "Bow seat") == true));
            Assert.Equal("Crew survey", form["title"].ToString());
            Assert.DoesNotContain("Crew survey", ShowUntil(device, "no items for this filter"));
        }
    }
}
