/*
 * Wraps the "factiondemographics" REST resource: get, create, update and delete by id, plus one
 * paged listing scoped to a faction. Every method builds a new RestRequestEx, fills the
 * placeholders through AddUrlSegment, and adds query values or a JSON body. It returns the task
 * from Sdk.ExecuteAsync unawaited, so awaiting and handling the result is left to the caller.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class FactionDemographicEndpoint : EndpointBase
    {
        public FactionDemographicEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<FactionDemographic>> GetFactionDemographicAsync(Guid faction_demographic_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factiondemographics/{faction_demographic_id}";

            request.AddUrlSegment("faction_demographic_id", faction_demographic_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<FactionDemographic>>(request);
        }

        /// <summary>
        /// This is the only listing here and it takes no keyword. Passing skip: 10 with the default
        /// take sends skip=10 and take=10 as query values.
        /// </summary>
        public Task<ListResult<FactionDemographic>> GetFactionDemographicByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factiondemographics/by_faction/{faction_id}";

            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<FactionDemographic>>(request);
        }

        public Task<ItemResult<FactionDemographic>> CreateFactionDemographicAsync(FactionDemographic factiondemographic)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factiondemographics";

            // No id goes in the URL on create; only the serialized factiondemographic is sent.
            request.AddJsonBody(factiondemographic);
            return Sdk.ExecuteAsync<ItemResult<FactionDemographic>>(request);
        }

        public Task<ItemResult<FactionDemographic>> UpdateFactionDemographicAsync(Guid faction_demographic_id, FactionDemographic factiondemographic)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "factiondemographics/{faction_demographic_id}";

            // The Guid in the path and the JSON body are added independently; nothing here
            // compares the path id with any id held by factiondemographic.
            request.AddUrlSegment("faction_demographic_id", faction_demographic_id.ToString());
            request.AddJsonBody(factiondemographic);
            return Sdk.ExecuteAsync<ItemResult<FactionDemographic>>(request);
        }

        public Task<ActionResult> DeleteFactionDemographicAsync(Guid faction_demographic_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "factiondemographics/{faction_demographic_id}";

            // The DELETE carries only the path id and no body.
            request.AddUrlSegment("faction_demographic_id", faction_demographic_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
