// Stand-in for the Talrolio API server: a working replacement on loopback, started by Program.cs or in process by tests.
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace TalrolioServer
{
    /// <summary>
    /// A running server. ApiUrl (BaseUrl + "/api") is what the SDK's BaseUrl and the app's
    /// TALROLIO_API_URL take.
    /// </summary>
    public sealed class ServerHost : IAsyncDisposable
    {
        private readonly WebApplication _app;

        private ServerHost(WebApplication app, Store store)
        {
            _app = app;
            Store = store;
            BaseUrl = app.Urls.First().TrimEnd('/');
        }

        public Store Store { get; }
        public string BaseUrl { get; }
        public string ApiUrl => BaseUrl + "/api";

        /// <summary>
        /// urls as Kestrel takes them; port 0 picks a free port. seedFile, when given, is loaded first.
        /// </summary>
        public static async Task<ServerHost> StartAsync(string urls = "http://127.0.0.1:0", string seedFile = null)
        {
            var builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls(urls);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();

            var store = new Store();
            if (!string.IsNullOrEmpty(seedFile))
            {
                store.LoadSeed(seedFile);
            }

            app.UseRouting();
            app.Use((context, next) => Signature.Check(context, next, store));
            AuthRoutes.Map(app, store);
            ServerRoutes.Map(app, store);
            MediaRoutes.Map(app, store);
            ResourceRoutes.Map(app, store);
            HubRoutes.Map(app, store);

            await app.StartAsync();
            return new ServerHost(app, store);
        }

        public Task WaitForShutdownAsync()
        {
            return _app.WaitForShutdownAsync();
        }

        public async ValueTask DisposeAsync()
        {
            await _app.StopAsync();
            await _app.DisposeAsync();
        }
    }
}
