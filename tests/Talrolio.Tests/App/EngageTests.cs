/*
 * Covers a signed-in member's engage screens: photo posts, bulletins, signable documents and
 * forms. Each test enters a group through InGroupAsync using its row in the group list, drives the
 * app with text commands, and checks the resulting screen text along with the server's stored
 * records or file store. Some tests first change seed records with Put, so the app reads the
 * altered data when it opens the screen.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Xunit;

namespace Talrolio.Tests.App
{
    /// <summary>The feed, bulletins, documents and forms, from sign-in, against the in-process server with the seed.</summary>
    [Collection("AndroidHost")]
    public class EngageTests
    {
        /// <summary>
        /// Account id of the signed-in member; bulletin state is kept in maps keyed by account id,
        /// so the checks look up this key.
        /// </summary>
        const string Sam = "6f1c2b9e-3d4a-4c6b-9a51-1e2f3a4b5c01";

        // The app signed in as sam, in the group (row N of the group list).
        static async Task<TestApp> InGroupAsync(int group)
        {
            var app = await TestApp.SignInAsync();
            app.ShowUntil("Northside Choir");
            // The row number goes straight to the list, so 0 and 1 open different groups according
            // to seed order.
            app.Run("item lvData " + group);
            return app;
        }

        [Fact]
        public async Task APhotoPostGoesUpToTheSignedUrlAndShowsInTheFeed()
        {
            await using var app = await InGroupAsync(0);
            app.Run("tap \"BROWSE\"");
            app.ShowUntil("First crew out at dawn");

            // A picked photo of 2000 x 1500 is fitted in 1280 x 1280 before it goes up.
            var photo = Path.Combine(Path.GetTempPath(), "river-" + Guid.NewGuid() + ".png");
            // Only a signature and a header chunk are written, to a temp path with a unique name
            // for each run.
            File.WriteAllBytes(photo, new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 7, 208, 0, 0, 5, 220, 8, 2, 0, 0, 0 });
            app.Run("tap vwPhoto");
            app.Run("menu 1");
            // pick-file answers the picker opened by the menu entry with the temp file's path.
            app.Run("pick-file " + photo);
            Assert.StartsWith("MediaUploadConfirmActivity", app.ShowUntil("MediaUploadConfirmActivity"));
            app.Run("type txtCaption Oars out at six");
            app.Run("tap btnUpload");

            var post = Assert.Single(app.Records("posts", p => p["payload"]?.ToString() == "Oars out at six"));
            // The stored file's id is the last path segment of the post's raw image URL, which
            // links the post to its bytes in the server's file store.
            string fileId = post["image"]["raw_url"].ToString().Split('/').Last();
            var file = app.Server.Store.Files.Single(f => f.id.ToString() == fileId);
            // The bytes at offset 16 of the file the server received are compared with a fixed
            // sequence, so this checks what the app uploaded rather than the file it picked.
            Assert.Equal(new byte[] { 0, 0, 5, 0, 0, 0, 3, 192 }, file.bytes.Skip(16).Take(8).ToArray());

            // The feed shows it first once refreshed (Show Recent).
            app.Run("tap lblMore");
            app.Run("menu 1");
            var feed = app.Run("show");
            Assert.Contains("Oars out at six", feed);
            // Comparing the IndexOf positions requires the new post to appear above the seed post
            // in the screen text.
            Assert.True(feed.IndexOf("Oars out at six") < feed.IndexOf("First crew out at dawn"));

            // An edit of the caption shows on the feed the editor goes back to.
            app.Run("item lvData 0 lblEllipse");
            // Entry 0 of the row's ellipsis menu opens the caption editor, and btnUpdate returns
            // to the feed that must show the new caption.
            app.Run("menu 0");
            app.Run("type txtCaption Oars out at seven");
            app.Run("tap btnUpdate");
            Assert.Contains("- TextView \"Oars out at seven\"", app.Run("show"));
        }

        [Fact]
        public async Task AnAnswerAndASaveReachTheServerAndTheSavedFilterListsOnlyTheSaved()
        {
            await using var app = await InGroupAsync(1);
            app.ShowUntil("Regatta on Sunday?");
            // An Accept bulletin's "Mark read" dismisses it.
            app.Run("item lv_data 0 lblEllipse");
            app.Run("menu 0");
            // set_dismissed_by is a map keyed by account; the nullable-bool cast and ?. keep
            // bulletins without the map, or without this account, from throwing.
            Assert.Single(app.Records("bulletins", b => (bool?)b["set_dismissed_by"]?[Sam] == true));
            app.Run("item lv_data 1 btnResponse");
            // Entry 2 of the response menu yields the Yes shown next, which the server stores as
            // response_rated 1.
            app.Run("menu 2");
            Assert.Contains("lblResponse TextView \"Your Response: Yes\"", app.Run("show"));
            var bulletin = Assert.Single(app.Records("bulletins", b => b["set_response_by"]?[Sam] != null));
            Assert.Equal(1, (int)bulletin["set_response_by"][Sam]["response_rated"]);

            app.Run("item lv_data 2 lblSaved");
            Assert.Single(app.Records("bulletins", b => (bool?)b["set_favorite_by"]?[Sam] == true));
            app.Run("tap vw_filter_saved");
            var saved = app.ShowUntil("Boathouse closed Monday");
            // The saved filter must show the favourited bulletin and hide another seed bulletin.
            Assert.DoesNotContain("Regatta on Sunday?", saved);

            // A remark counts on the bulletin's row (read already) once back from its remarks; its icon opens the profile.
            app.Run("item lv_data 0 lblComments");
            app.Run("back");
            // The first open and back happen before the remark is typed, so the row is already
            // read when its count is checked.
            app.Run("item lv_data 0 lblComments");
            app.Run("type txtComment Doors open at ten");
            app.Run("tap btnSend");
            // Tapping the remark author's icon opens the profile, recognised by its Find Content
            // text, and two backs then return to the bulletin list.
            app.Run("item lvData 0 lblIcon");
            app.ShowUntil("Find Content");
            app.Run("back");
            app.Run("back");
            // The count label carries a trailing space after the number.
            Assert.Contains("lblComments TextView \"1 \"", app.Run("show"));
        }

        [Fact]
        public async Task ViewOrSignOpensTheSignersPageAndTheItemComesBackSigned()
        {
            await using var app = await InGroupAsync(0);
            app.Run("tap \"Docs\"");
            app.ShowUntil("Season pack");
            app.Run("item lvData 1");
            app.Run("item lvData 2");
            // Two picks in a row open nested lists until the item offering VIEW OR SIGN appears.
            app.ShowUntil("VIEW OR SIGN");
            app.Run("tap btnSign");
            // Signing opens a web view whose url must start with the server's signing path.
            Assert.Contains("url=" + app.Server.ApiUrl + "/documents/signing/", app.ShowUntil("DocumentSignActivity"));

            app.Run("back");
            var signed = app.ShowUntil("Document Complete");
            Assert.Contains("txtDescription TextView \"Signed\"", signed);
            // Exactly one package item may have status 3 after returning, and it must be the named
            // one.
            var item = Assert.Single(app.Records("seatpackageitems", i => (int?)i["status"] == 3));
            Assert.Equal("Waiver", item["package_item"]["name"].ToString());
            app.Run("tap btnView");
            // The viewed url is cut from the screen text between "url=" and the end of that line,
            // then fetched to check that the server serves it.
            var page = app.ShowUntil("url=" + app.Server.ApiUrl + "/").Split("url=")[1].Split('\n')[0];
            using (var http = new System.Net.Http.HttpClient()) Assert.Equal(System.Net.HttpStatusCode.OK, (await http.GetAsync(page)).StatusCode);
        }

        [Fact]
        public async Task ARequiredAnswerLeftEmptyIsRefusedThenTheFormIsSubmitted()
        {
            await using var app = await InGroupAsync(0);
            // "Anything else?" comes prefilled.
            var survey = app.Records("forms", f => f["title"]?.ToString() == "Crew survey").Single();
            survey["sections"][1]["question"]["config"]["prefill"] = true;
            survey["sections"][1]["question"]["config"]["prefill_response"] = new JsonObject { ["response_raw"] = "Sam" };
            // The edited form is written back before the Forms tab opens, so the app loads the
            // prefilled answer.
            app.Put("forms", survey);
            app.Run("tap \"Forms\"");
            app.ShowUntil("Crew survey");
            app.Run("item lvData 0");
            app.ShowUntil("Your seat in the boat");

            app.Run("tap btnSubmit");
            Assert.Contains("toast: You must provide an answer", app.Run("show"));
            app.Run("type txtInput Bow seat");
            app.Run("tap btnSubmit");

            // The form is found through a stored response containing the typed answer; ?. and ==
            // true skip forms that have no response.
            var form = Assert.Single(app.Records("forms", f => f["form_response"]?["response_data"]?.AsArray().Any(a => a?["response_raw"]?.ToString() == "Bow seat") == true));
            Assert.Equal("Crew survey", form["title"].ToString());
            // The prefilled question's stored answer must be the value Put set earlier, even
            // though the member never typed it.
            Assert.Equal("Sam", Assert.Single(form["form_response"]["response_data"].AsArray(), a => a["form_question_id"].ToString() == "f1ed0000-0000-4000-8000-000000000052")["response_raw"].ToString());
            // Once submitted, the form leaves the list, which shows its empty-filter message.
            Assert.DoesNotContain("Crew survey", app.ShowUntil("no items for this filter"));
        }
    }
}
