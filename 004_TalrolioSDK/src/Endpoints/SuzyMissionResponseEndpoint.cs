/*
 * Calls the suzymissionresponses routes through the shared Sdk executor. It follows the same
 * request pattern as the action-response endpoint but targets different resource paths. Each
 * method creates a new request, fills the path tokens and the query or body, and returns the
 * executor's task without awaiting it. Lists are available only per SuzyAccountFaction, through a
 * route that takes paging and sort values but no keyword.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Serialization.Json;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>SDK methods for consuming the SuzyMissionResponse endpoints</summary>
    public class SuzyMissionResponseEndpoint : EndpointBase
    {
        ///<summary>SDK Constructor</summary>
        public SuzyMissionResponseEndpoint(TalrolioSDK api) : base(api) {}

        /// <summary>Get SuzyMissionResponse by ID</summary>
        public Task<ItemResult<SuzyMissionResponse>> GetSuzyMissionResponseAsync(Guid suzy_mission_response_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The {suzy_mission_response_id} token is filled by the matching AddUrlSegment name
            // below, and a mismatch would leave the braces in the path.
            request.Resource = "suzymissionresponses/{suzy_mission_response_id}";
            request.AddUrlSegment("suzy_mission_response_id", suzy_mission_response_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SuzyMissionResponse>>(request);
        }


        ///<summary>Get SuzyMissionResponses by SuzyAccountFaction</summary>
        public Task<ListResult<SuzyMissionResponse>> GetSuzyMissionResponseBySuzyAccountFactionAsync(Guid suzy_account_faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // The account-faction id is a required path segment. There is no unfiltered listing
            // call in this endpoint.
            request.Resource = "suzymissionresponses/by_suzyaccountfaction/{suzy_account_faction_id}";
            request.AddUrlSegment("suzy_account_faction_id", suzy_account_faction_id.ToString());
            // The four paging and sort values are added unconditionally, so skip 0, take 10, an
            // empty order_by and descending false still appear in the query.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<SuzyMissionResponse>>(request);
        }

        ///<summary>Create a new SuzyMissionResponse</summary>
        public Task<ItemResult<SuzyMissionResponse>> CreateSuzyMissionResponseAsync(SuzyMissionResponse suzymissionresponse)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "suzymissionresponses";
            // The whole mission response is sent as JSON. The reply is typed as
            // ItemResult<SuzyMissionResponse>.
            request.AddJsonBody(suzymissionresponse);
            return Sdk.ExecuteAsync<ItemResult<SuzyMissionResponse>>(request);
        }

        ///<summary>Update an existing SuzyMissionResponse by ID</summary>
        public Task<ItemResult<SuzyMissionResponse>> UpdateSuzyMissionResponseAsync(Guid suzy_mission_response_id, SuzyMissionResponse suzymissionresponse)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "suzymissionresponses/{suzy_mission_response_id}";
            // The target record comes only from this path id, and the body is passed through
            // unchanged.
            request.AddUrlSegment("suzy_mission_response_id", suzy_mission_response_id.ToString());
            request.AddJsonBody(suzymissionresponse);
            return Sdk.ExecuteAsync<ItemResult<SuzyMissionResponse>>(request);
        }

        ///<summary>Delete (if you have permissions) an existing SuzyMissionResponse by ID</summary>
        public Task<ActionResult> DeleteSuzyMissionResponseAsync(Guid suzy_mission_response_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "suzymissionresponses/{suzy_mission_response_id}";
            // The delete route uses the same path as get and update, and only the HTTP verb
            // differs.
            request.AddUrlSegment("suzy_mission_response_id", suzy_mission_response_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
