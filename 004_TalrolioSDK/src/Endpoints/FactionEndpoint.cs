/*
 * Exposes faction lookups, searches and edits on the remote API. Every method builds one
 * RestRequestEx, fills any path placeholders with Guid text via AddUrlSegment and adds query
 * values with AddParameter. It then returns the typed task from Sdk.ExecuteAsync without awaiting
 * it. Find filters the flat factions collection by optional ids. Each GetFactionBy…Async method
 * puts one required id into a by_… path and takes the same skip, take, order_by, descending and
 * keyword arguments. Nothing is stored between calls.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class FactionEndpoint : EndpointBase
    {
        public FactionEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<Faction>> GetFactionAsync(Guid faction_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factions/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Faction>>(req);
        }


        /// <summary>
        /// Searches the factions collection with every filter as a query value; the five id filters
        /// default to null so a caller can set any mix of them, and all ten values are added to the
        /// request whether set or not.
        /// </summary>
        public Task<ListResult<Faction>> Find(
          int skip = 0,
          int take = 10,
          string keyword = "",
          string order_by = "",
          bool descending = false,
          Guid? naming_id = default(Guid?),
          Guid? app_server_id = default(Guid?),
          Guid? app_label_id = default(Guid?),
          Guid? asset_id_logo = default(Guid?),
          Guid? asset_id_header = default(Guid?))
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factions";

            // On a GET request AddParameter values go into the query string, so with defaults the
            // URL carries skip=0 and take=10.
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            // These nullable ids are added as they are; Find does not drop the null ones before
            // sending.
            req.AddParameter("naming_id", naming_id);
            req.AddParameter("app_server_id", app_server_id);
            req.AddParameter("app_label_id", app_label_id);
            req.AddParameter("asset_id_logo", asset_id_logo);
            req.AddParameter("asset_id_header", asset_id_header);
            return Sdk.ExecuteAsync<ListResult<Faction>>(req);
        }


        /// <summary>
        /// Takes the same paging and keyword arguments as Find, but the naming id is required and
        /// travels in the path rather than the query, so it cannot be left out.
        /// </summary>
        public Task<ListResult<Faction>> GetFactionByNamingAsync(Guid naming_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factions/by_naming/{naming_id}";

            req.AddUrlSegment("naming_id", naming_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Faction>>(req);
        }


        public Task<ListResult<Faction>> GetFactionByAppServerAsync(Guid app_server_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factions/by_appserver/{app_server_id}";

            req.AddUrlSegment("app_server_id", app_server_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Faction>>(req);
        }


        public Task<ListResult<Faction>> GetFactionByAppLabelAsync(Guid app_label_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factions/by_applabel/{app_label_id}";

            req.AddUrlSegment("app_label_id", app_label_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Faction>>(req);
        }


        /// <summary>
        /// This method and GetFactionByHeaderAsync both take an asset id; only the path segment,
        /// by_logo here and by_header below, tells the two requests apart.
        /// </summary>
        public Task<ListResult<Faction>> GetFactionByLogoAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factions/by_logo/{asset_id}";

            req.AddUrlSegment("asset_id", asset_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Faction>>(req);
        }


        public Task<ListResult<Faction>> GetFactionByHeaderAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factions/by_header/{asset_id}";

            req.AddUrlSegment("asset_id", asset_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Faction>>(req);
        }


        public Task<ItemResult<Faction>> CreateFactionAsync(Faction faction)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "factions";

            // The new faction goes in the body as JSON; the POST goes to the bare factions path,
            // which Find also uses with GET.
            req.AddJsonBody(faction);

            return Sdk.ExecuteAsync<ItemResult<Faction>>(req);
        }


        /// <summary>
        /// The target is chosen by faction_id in the path, not by any id inside the faction object,
        /// so the two can differ.
        /// </summary>
        public Task<ItemResult<Faction>> UpdateFactionAsync(Guid faction_id, Faction faction)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "factions/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            req.AddJsonBody(faction);

            return Sdk.ExecuteAsync<ItemResult<Faction>>(req);
        }


        /// <summary>
        /// Returns an ActionResult rather than an ItemResult, so no Faction comes back from a
        /// delete.
        /// </summary>
        public Task<ActionResult> DeleteFactionAsync(Guid faction_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "factions/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
