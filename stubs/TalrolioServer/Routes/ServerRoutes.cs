// Stand-in for the Talrolio server's own settings route: the app's configuration (server/app_config), read before sign-in.
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TalrolioServer
{
    public static class ServerRoutes
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/api/server/app_config", (string platform) => AppConfig(store, platform)).WithMetadata(new PublicRoute());
        }

        /// <summary>
        /// The stored configuration for the platform (an "app_config" record whose platform matches,
        /// else one without a platform); with none stored, an empty one, so the app keeps its defaults.
        /// </summary>
        private static IResult AppConfig(Store store, string platform)
        {
            lock (store.Sync)
            {
                var configs = store.Resource("app_config").Values.ToList();
                var config = configs.FirstOrDefault(c => (string)c["platform"] == platform)
                    ?? configs.FirstOrDefault(c => c["platform"] == null);
                return Replies.Item(config?.DeepClone() ?? new JsonObject());
            }
        }
    }
}
