using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Talrolio.Native;
using Talrolio.SDK;
using Talrolio.Tests.App;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Xunit;

namespace Talrolio.Tests.ViewModels
{
    /// <summary>
    /// The app started on AndroidHost against the in-process server (its seed plus the test's
    /// records), signed in as the seed's member; Faction is the member's first group.
    /// </summary>
    sealed class SignedIn : IAsyncDisposable
    {
        public static readonly Guid Harbor = Guid.Parse("0b7d8e2a-5c41-4f3e-8a90-2c3d4e5f6a01");

        TestApp _app;

        public ITalrolioApp App => Container.TalrolioApp;
        public FactionPublic Faction { get; private set; }

        public static async Task<SignedIn> StartAsync(params (string resource, JsonObject record)[] records)
        {
            var signedIn = new SignedIn { _app = await TestApp.StartAsync() };
            signedIn.Put(records);
            var login = await signedIn.App.LoginAsyncSafe(new AuthLoginInput { user = "sam@example.com", password = "talrolio-try" });
            Assert.True(login.IsSuccess(), login.message);
            signedIn.Faction = signedIn.App.GetAvailableFaction(Harbor);
            return signedIn;
        }

        /// <summary>Records the server holds from now on (as if others had posted them).</summary>
        public void Put(params (string resource, JsonObject record)[] records)
        {
            foreach (var (resource, record) in records) _app.Put(resource, record);
        }

        /// <summary>The server goes away: the app is offline from here on.</summary>
        public Task GoOfflineAsync() => _app.GoOfflineAsync();

        public ValueTask DisposeAsync() => _app.DisposeAsync();
    }

    /// <summary>What a list screen is handed: the rows bound (and whether they came live) and the rows added by paging.</summary>
    class ListView<T> : IDataListViewModelView<T>
    {
        readonly object _gate = new object();
        List<T> _bound = new List<T>();
        readonly List<T> _added = new List<T>();
        readonly List<bool> _live = new List<bool>();

        public ITalrolioApp TalrolioApp => Container.TalrolioApp;
        public List<T> Bound { get { lock (_gate) return new List<T>(_bound); } }
        public List<T> Added { get { lock (_gate) return new List<T>(_added); } }
        public List<bool> Live { get { lock (_gate) return new List<bool>(_live); } }

        public void BindData(bool live_data, List<T> data) { lock (_gate) { _bound = new List<T>(data); _live.Add(live_data); } }
        public void AddData(List<T> data) { lock (_gate) _added.AddRange(data); }
        public void OnDataRefreshing(bool refreshing) { }
        public void OnDataGettingMore(bool gettingMore) { }
    }

    class BulletinView : ListView<Bulletin>, IBulletinView
    {
        public void RenderFilter(bool clearData) { }
        public void RenderCategories() { }
    }

    class EntryView : ListView<Entry>, IEntryDetailView
    {
        public void BindReplyTo() { }
    }
}
