/*
 * Turns faction-file operations into HTTP requests. Single-item get, update and delete use the
 * factionfiles/{faction_file_id} path, and create posts a JSON body to factionfiles. A paged list
 * is fetched by faction through factionfiles/by_faction/{faction_id}. Each method returns the
 * Sdk.ExecuteAsync task, typed as ItemResult, ListResult or ActionResult to match the reply.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class FactionFileEndpoint : EndpointBase
    {
        public FactionFileEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<FactionFile>> GetFactionFileAsync(Guid faction_file_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factionfiles/{faction_file_id}";

            req.AddUrlSegment("faction_file_id", faction_file_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<FactionFile>>(req);
        }


        /// <summary>
        /// Unlike the faction and setting lookups, this list takes no keyword; only the faction id
        /// in the path and the four paging values are sent.
        /// </summary>
        public Task<ListResult<FactionFile>> GetFactionFileByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factionfiles/by_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FactionFile>>(req);
        }


        public Task<ItemResult<FactionFile>> CreateFactionFileAsync(FactionFile factionfile)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "factionfiles";

            req.AddJsonBody(factionfile);

            return Sdk.ExecuteAsync<ItemResult<FactionFile>>(req);
        }


        /// <summary>
        /// Sends both the path id and the full object as JSON; only the path id is used to build
        /// the URL.
        /// </summary>
        public Task<ItemResult<FactionFile>> UpdateFactionFileAsync(Guid faction_file_id, FactionFile factionfile)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "factionfiles/{faction_file_id}";

            req.AddUrlSegment("faction_file_id", faction_file_id.ToString());

            req.AddJsonBody(factionfile);

            return Sdk.ExecuteAsync<ItemResult<FactionFile>>(req);
        }


        /// <summary>
        /// A delete carries no body, only the id segment.
        /// </summary>
        public Task<ActionResult> DeleteFactionFileAsync(Guid faction_file_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "factionfiles/{faction_file_id}";

            req.AddUrlSegment("faction_file_id", faction_file_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
