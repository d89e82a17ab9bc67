/*
 * Drives the list screens' view models against the in-process server through SignedIn, which seeds
 * each test's records and signs in. The results are read back from recording views that copy what
 * each model binds or adds. The collection attribute runs these tests one at a time. Several steps
 * run in the background, so tests poll for up to 100 × 50 ms = 5 s before they assert.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Talrolio.Native;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Xunit;

namespace Talrolio.Tests.ViewModels
{
    /// <summary>The rules the list screens rest on, through their view models against the in-process server.</summary>
    [Collection("AndroidHost")]
    public class ViewModelTests
    {
        /// <summary>
        /// Each record gets a new id under idField and belongs to the Harbor faction, so the
        /// signed-in member's faction sees it. The minute sets its order; for example, minute 5
        /// gives 2024-05-01T09:05:00.0000000Z. The minute must stay between 0 and 59, or DateTime
        /// throws.
        /// </summary>
        static JsonObject Record(string idField, string text, int minute) => new JsonObject
        {
            [idField] = Guid.NewGuid().ToString(),
            ["faction_id"] = SignedIn.Harbor.ToString(),
            ["title"] = text,
            ["body"] = text,
            ["stamp_utc"] = new DateTime(2024, 5, 1, 9, minute, 0, DateTimeKind.Utc).ToString("O"),
        };

        [Fact]
        public async Task BulletinsPageOnUntilTheServerHasNoMore()
        {
            // Worked numbers: 17 bulletins against the 15 the first refresh is expected to bind
            // leave 2 for paging.
            var bulletins = Enumerable.Range(1, 17).Select(i => ("bulletins", Record("bulletin_id", "Bulletin " + i, i))).ToArray();
            await using var app = await SignedIn.StartAsync(bulletins);
            var view = new BulletinView();
            var viewModel = new BulletinsViewModel(view, app.Faction);

            await viewModel.DoRefreshData(true);
            Assert.Equal(Enumerable.Range(1, 15).Select(i => "Bulletin " + i), view.Bound.Select(b => b.title));
            Assert.True(viewModel.HasMoreData);

            await viewModel.DoGetMoreData();
            Assert.Equal(new[] { "Bulletin 16", "Bulletin 17" }, view.Added.Select(b => b.title));
            Assert.Equal(17, viewModel.Data.Count);
            Assert.False(viewModel.HasMoreData);

            // A further call once HasMoreData is false must add nothing, so Added stays at 2.
            await viewModel.DoGetMoreData();
            Assert.Equal(2, view.Added.Count);
        }

        [Fact]
        public async Task AStackGoesBackToItsFirstBulletinFromAPageBeyondTheBuffer()
        {
            // Seven bulletins on stack tab 0, each with empty sections.
            var bulletins = Enumerable.Range(1, 7).Select(i => { var b = Record("bulletin_id", "Stack " + i, i); b["stack_tab"] = 0; b["sections"] = new JsonArray(); return ("bulletins", b); }).ToArray();
            await using var app = await SignedIn.StartAsync(bulletins);
            var view = new ListView<BulletinSection>();
            var viewModel = new StackViewModel(view, app.Faction, UIContentType.Stack_1);
            await viewModel.DoRefreshData(true);

            // The model jumps to page 7 and waits until it shows Stack 7 before jumping back.
            viewModel.SetPage(7, true);
            for (int i = 0; i < 100 && viewModel.CurrentBulletin?.title != "Stack 7"; i++) await Task.Delay(50);
            viewModel.SetPage(1, true);
            for (int i = 0; i < 100 && view.Bound.Count == 0; i++) await Task.Delay(50);

            // The first section bound after the return to page 1 must belong to Stack 1.
            Assert.Equal("Stack 1", view.Bound[0].text);
        }

        [Fact]
        public async Task AScreenThatStartsAndAppearsAtOnceShowsItsBulletins()
        {
            await using var app = await SignedIn.StartAsync(("bulletins", Record("bulletin_id", "Regatta entries open", 1)));
            var view = new BulletinView();
            var viewModel = new BulletinsViewModel(view, app.Faction);

            // Start and OnAppear are called back to back with no wait between, and the bulletin
            // must still be bound.
            viewModel.Start();
            viewModel.OnAppear();
            for (int i = 0; i < 100 && (viewModel.IsRefreshing || view.Bound.Count == 0); i++) await Task.Delay(50);

            Assert.Equal(new[] { "Regatta entries open" }, view.Bound.Select(b => b.title));
        }

        [Fact]
        public async Task NotificationsComeFromTheCacheUntilRefreshedAndWhileOffline()
        {
            await using var app = await SignedIn.StartAsync(("notifications", Record("notification_id", "Practice moved", 1)));
            var view = new ListView<Notification>();
            await new NotificationsViewModel(view, app.Faction).DoRefreshData(false);
            Assert.Equal(new[] { "Practice moved" }, view.Bound.Select(n => n.body));

            // The server gains a second notification that the cache has not yet seen.
            app.Put(("notifications", Record("notification_id", "Regatta on Sunday", 2)));
            view = new ListView<Notification>();
            var viewModel = new NotificationsViewModel(view, app.Faction);
            await viewModel.DoRefreshData(false);
            Assert.Equal(new[] { "Practice moved" }, view.Bound.Select(n => n.body));
            // A refresh without live data shows only the cached row, and its single bind is marked
            // not live.
            Assert.Equal(new[] { false }, view.Live);

            await viewModel.DoRefreshData(true);
            Assert.Equal(new[] { "Practice moved", "Regatta on Sunday" }, view.Bound.Select(n => n.body));
            // The expected Live list records two cached binds before the live one.
            Assert.Equal(new[] { false, false, true }, view.Live);

            // With the server gone, a new model still shows both rows from the cache.
            await app.GoOfflineAsync();
            view = new ListView<Notification>();
            await new NotificationsViewModel(view, app.Faction).DoRefreshData(false);
            Assert.Equal(new[] { "Practice moved", "Regatta on Sunday" }, view.Bound.Select(n => n.body));
        }

        [Fact]
        public async Task AReplyTheServerRefusesComesBackWithItsMessage()
        {
            var thread = Record("thread_id", "Boat shed keys", 1);
            thread["topic_id"] = Guid.NewGuid().ToString();
            // The thread is marked locked, so the server must refuse any reply to it.
            thread["locked"] = true;
            await using var app = await SignedIn.StartAsync(("threads", thread));
            // The thread is fetched through the app so the view model works on the server's copy.
            var found = await app.App.ThreadGetAsync(app.Faction.faction_id, Guid.Parse(thread["thread_id"].ToString()));
            Assert.True(found.IsSuccess(), found.message);
            var view = new EntryView();
            var viewModel = new EntryDetailViewModel(view, found.item, null, null);

            var reply = await viewModel.CreateEntry("Who has the spare key?");

            Assert.False(reply.IsSuccess());
            Assert.Equal("This thread is locked.", reply.message);
            // The refused reply comes back with the server's message and adds no row to Data.
            Assert.Empty(viewModel.Data);
        }
    }
}
