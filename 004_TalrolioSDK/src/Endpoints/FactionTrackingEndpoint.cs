/*
 * Covers faction-tracking records on the remote API. Fetch, update and delete work by id through
 * factiontrackings/{faction_tracking_id}, and create posts JSON to factiontrackings. A faction's
 * records are paged at factiontrackings/by_faction/{faction_id}. Every method sends one new
 * RestRequestEx through Sdk.ExecuteAsync and returns that task without awaiting.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class FactionTrackingEndpoint : EndpointBase
    {
        public FactionTrackingEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<FactionTracking>> GetFactionTrackingAsync(Guid faction_tracking_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factiontrackings/{faction_tracking_id}";

            req.AddUrlSegment("faction_tracking_id", faction_tracking_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<FactionTracking>>(req);
        }


        /// <summary>
        /// Paged by skip and take only, with no keyword filter; with defaults the query asks for
        /// skip=0, take=10 and an empty order_by.
        /// </summary>
        public Task<ListResult<FactionTracking>> GetFactionTrackingByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factiontrackings/by_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FactionTracking>>(req);
        }


        /// <summary>
        /// The POST path carries no id, so nothing in this method names the record; the body is the
        /// whole factiontracking object as JSON.
        /// </summary>
        public Task<ItemResult<FactionTracking>> CreateFactionTrackingAsync(FactionTracking factiontracking)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "factiontrackings";

            req.AddJsonBody(factiontracking);

            return Sdk.ExecuteAsync<ItemResult<FactionTracking>>(req);
        }


        public Task<ItemResult<FactionTracking>> UpdateFactionTrackingAsync(Guid faction_tracking_id, FactionTracking factiontracking)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "factiontrackings/{faction_tracking_id}";

            req.AddUrlSegment("faction_tracking_id", faction_tracking_id.ToString());

            req.AddJsonBody(factiontracking);

            return Sdk.ExecuteAsync<ItemResult<FactionTracking>>(req);
        }


        /// <summary>
        /// Uses the same path template as get and update, but as a DELETE with no body and an
        /// ActionResult reply.
        /// </summary>
        public Task<ActionResult> DeleteFactionTrackingAsync(Guid faction_tracking_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "factiontrackings/{faction_tracking_id}";

            req.AddUrlSegment("faction_tracking_id", faction_tracking_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
