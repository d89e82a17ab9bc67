/*
 * Calls the suzyactionresponses routes through the shared Sdk executor. Each method creates its
 * own request, fills the path tokens and the query or JSON body, and returns the pending task.
 * Listing works only through the by_suzyaccountfaction route. Unlike the account and offer
 * endpoints, there is no general Find and no keyword filter. Records are read and written one at a
 * time by id.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Serialization.Json;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>SDK methods for consuming the SuzyActionResponse endpoints</summary>
    public class SuzyActionResponseEndpoint : EndpointBase
    {
        ///<summary>SDK Constructor</summary>
        public SuzyActionResponseEndpoint(TalrolioSDK api) : base(api) {}

        /// <summary>Get SuzyActionResponse by ID</summary>
        public Task<ItemResult<SuzyActionResponse>> GetSuzyActionResponseAsync(Guid suzy_action_response_id)
        {
            var request = new RestRequestEx(Method.GET);
            // AddUrlSegment replaces {suzy_action_response_id} in the template with the Guid's
            // hyphenated text.
            request.Resource = "suzyactionresponses/{suzy_action_response_id}";
            request.AddUrlSegment("suzy_action_response_id", suzy_action_response_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SuzyActionResponse>>(request);
        }


        ///<summary>Get SuzyActionResponses by SuzyAccountFaction</summary>
        public Task<ListResult<SuzyActionResponse>> GetSuzyActionResponseBySuzyAccountFactionAsync(Guid suzy_account_faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "suzyactionresponses/by_suzyaccountfaction/{suzy_account_faction_id}";
            // The parent link id goes into the path. For example,
            // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 yields
            // suzyactionresponses/by_suzyaccountfaction/3f2504e0-4f89-11d3-9a0c-0305e82c3301.
            request.AddUrlSegment("suzy_account_faction_id", suzy_account_faction_id.ToString());
            // Only skip, take, order_by and descending are sent, always including their defaults
            // of 0, 10, empty and false. Any bounds on these values are left to the server.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<SuzyActionResponse>>(request);
        }

        ///<summary>Create a new SuzyActionResponse</summary>
        public Task<ItemResult<SuzyActionResponse>> CreateSuzyActionResponseAsync(SuzyActionResponse suzyactionresponse)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "suzyactionresponses";
            // The response object is serialized as the JSON body. The stored record is returned
            // inside ItemResult.
            request.AddJsonBody(suzyactionresponse);
            return Sdk.ExecuteAsync<ItemResult<SuzyActionResponse>>(request);
        }

        ///<summary>Update an existing SuzyActionResponse by ID</summary>
        public Task<ItemResult<SuzyActionResponse>> UpdateSuzyActionResponseAsync(Guid suzy_action_response_id, SuzyActionResponse suzyactionresponse)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "suzyactionresponses/{suzy_action_response_id}";
            // The route id and the body are supplied separately. The path decides which record is
            // updated.
            request.AddUrlSegment("suzy_action_response_id", suzy_action_response_id.ToString());
            request.AddJsonBody(suzyactionresponse);
            return Sdk.ExecuteAsync<ItemResult<SuzyActionResponse>>(request);
        }

        ///<summary>Delete (if you have permissions) an existing SuzyActionResponse by ID</summary>
        public Task<ActionResult> DeleteSuzyActionResponseAsync(Guid suzy_action_response_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "suzyactionresponses/{suzy_action_response_id}";
            // The result is ActionResult rather than an item result.
            request.AddUrlSegment("suzy_action_response_id", suzy_action_response_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
