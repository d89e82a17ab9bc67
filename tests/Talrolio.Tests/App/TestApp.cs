using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using AndroidHost;
using Talrolio.Native.RTC;
using TalrolioServer;

namespace Talrolio.Tests.App
{
    /// <summary>What every app test starts from: the in-process server with the seed, and the app started against it on AndroidHost.</summary>
    sealed class TestApp : IAsyncDisposable
    {
        public ServerHost Server { get; private set; }
        Device Device;

        // The server's seed file, found from the test's folder up to the repository.
        static string Seed
        {
            get
            {
                for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                {
                    var seed = Path.Combine(dir.FullName, "stubs", "TalrolioServer", "seed.json");
                    if (File.Exists(seed)) return seed;
                }
                throw new FileNotFoundException("stubs/TalrolioServer/seed.json");
            }
        }

        public static async Task<TestApp> StartAsync()
        {
            DropHubConnections();
            var app = new TestApp { Server = await ServerHost.StartAsync(seedFile: Seed) };
            Environment.SetEnvironmentVariable("TALROLIO_API_URL", app.Server.ApiUrl);
            app.Device = new Device(typeof(Talrolio.Native.Droid.TalrolioApplication).Assembly);
            return app;
        }

        // The app keeps one hub connection per faction in a static, as for its process; each test's device is a new
        // process with a new server, so an earlier test's connections go (and they go with the device, before its server).
        static void DropHubConnections()
        {
            var hubs = (ConcurrentDictionary<Guid, HubConnectionInfo>)typeof(RealTimeConnection).GetField("_HubConnections", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            foreach (var hub in hubs.Values) hub.Disconnect();
            hubs.Clear();
        }

        /// <summary>Started, then signed in from the intro screen with the seed's password.</summary>
        public static async Task<TestApp> SignInAsync(string email = "sam@example.com")
        {
            var app = await StartAsync();
            app.ShowUntil("OnboardIntroActivity");
            app.SignIn(email);
            return app;
        }

        public void SignIn(string email = "sam@example.com")
        {
            Run("tap btnLogin");
            Run("type txtUser " + email);
            Run("type txtPassword talrolio-try");
            Run("tap btnPrimary");
        }

        /// <summary>Fills in sign-up from its identity screen (Robin Shore, robin@example.com) and sends it.</summary>
        public void SignUp()
        {
            Run("type txtFirstName Robin");
            Run("type txtLastName Shore");
            Run("type txtHandle robin");
            Run("tap btnPrimary");
            ShowUntil("OnboardAccountActivity");
            Run("type txtEmail robin@example.com");
            Run("type txtPassword oars-up");
            Run("tap chkTerms");
            Run("tap btnPrimary");
        }

        public string Run(string command) => Device.Run(command);

        /// <summary>Shows the screen until it contains the text (the app works on other threads); fails when it never does.</summary>
        public string ShowUntil(string text)
        {
            string screen = null;
            for (int i = 0; i < 100 && (screen == null || !screen.Contains(text)); i++)
            {
                if (screen != null) Thread.Sleep(100);
                screen = Run("show");
            }
            Xunit.Assert.Contains(text, screen);
            return screen;
        }

        /// <summary>Copies of the server's records of the resource that match.</summary>
        public JsonObject[] Records(string resource, Func<JsonObject, bool> match = null)
        {
            lock (Server.Store.Sync)
            {
                return Server.Store.Resource(resource).Values.Where(match ?? (r => true)).Select(r => (JsonObject)r.DeepClone()).ToArray();
            }
        }

        /// <summary>A record the server holds from now on (as if another member had sent it).</summary>
        public void Put(string resource, JsonObject record)
        {
            lock (Server.Store.Sync) Server.Store.Put(resource, record);
        }

        /// <summary>The server goes away: the app is offline from here on.</summary>
        public async Task GoOfflineAsync()
        {
            var server = Server;
            Server = null;
            if (server != null) await server.DisposeAsync();
        }

        public async ValueTask DisposeAsync()
        {
            DropHubConnections();
            Device?.Dispose();
            await GoOfflineAsync();
        }
    }
}
