/*
 * Maps create, read, update and delete calls for faction assets onto HTTP requests. Each method
 * sets the verb and resource path, then fills the {asset_id} placeholder or a JSON body. It
 * returns the task from Sdk.ExecuteAsync, typed to the expected reply.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class FactionAssetEndpoint : EndpointBase
    {
        public FactionAssetEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<FactionAsset>> GetFactionAssetAsync(Guid asset_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factionassets/{asset_id}";

            req.AddUrlSegment("asset_id", asset_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(req);
        }


        public Task<ItemResult<FactionAsset>> CreateFactionAssetAsync(FactionAsset factionasset)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "factionassets";

            // AddJsonBody serializes the whole factionasset object into the request body; the POST
            // path has no id segment.
            req.AddJsonBody(factionasset);

            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(req);
        }


        public Task<ItemResult<FactionAsset>> UpdateFactionAssetAsync(Guid asset_id, FactionAsset factionasset)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "factionassets/{asset_id}";

            req.AddUrlSegment("asset_id", asset_id.ToString());

            req.AddJsonBody(factionasset);

            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(req);
        }


        /// <summary>
        /// Unlike the other methods, the reply is read as a plain ActionResult with no FactionAsset
        /// payload.
        /// </summary>
        public Task<ActionResult> DeleteFactionAssetAsync(Guid asset_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "factionassets/{asset_id}";

            req.AddUrlSegment("asset_id", asset_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
