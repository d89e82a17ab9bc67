#pragma warning disable CS0108, CS1573, CS1591

using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using CancellationToken = System.Threading.CancellationToken;

namespace Talrolio.SDK.Endpoints
{
    // Generated from: WebHookSelectionEndpoints.cs
    public class WebHookSelectionEndpoint : EndpointBase
    {
        /// <summary>
        /// Requests here run through the shared TalrolioSDK, like the other endpoint classes.
        /// </summary>
        public WebHookSelectionEndpoint(TalrolioSDK api) : base(api) { }
    
        /// <summary>
        /// Gets a specific WebHook assignment, given its ID.
        /// Security notes: You must be a manager in the faction pertaining to the selection. This endpoint is 
        /// normally invoked by the internal manager endpoint. 
        /// </summary>
        /// <param name="webhook_selection_id">WebHookSelection record identifier.</param>
        public Task<ItemResult<WebHookSelection>> GetWebHookSelectionAsync(Guid webhook_selection_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            // A single record comes back wrapped in ItemResult, unlike the finders below, which
            // return ListResult.
            request.Resource = "webhookselections/{webhook_selection_id}";
            
            request.AddUrlSegment("webhook_selection_id", webhook_selection_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<WebHookSelection>>(request);
        }
    
        /// <summary>
        /// This is a standard find. It is typically overridden in the inner manager class with specified faction_id to
        /// filter results.
        /// </summary>
        /// <param name="skip">Records to skip</param>
        /// <param name="take">Records to return</param>
        /// <param name="order_by">Ordering field(advanced)</param>
        /// <param name="descending">Descending flag(advanced)</param>
        /// <param name="keyword">Keyword to search</param>
        /// <param name="webhook_consumer_id">Search WebHookConsumer ID.</param>
        /// <param name="faction_id">Search faction ID.</param>
        public Task<ListResult<WebHookSelection>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? webhook_consumer_id = default, Guid? faction_id = default)
        {
            // Find puts every filter in the query string, with no route segment. It takes keyword
            // third, while the two by_ readers below take it last, so positional callers must not
            // assume the same order.
            var request = new RestRequestEx(RestSharp.Method.GET);
            request.Resource = "webhookselections";
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Both filters are nullable so either can be left unset, yet both are added on every
            // call.
            request.AddParameter("webhook_consumer_id", webhook_consumer_id);
            request.AddParameter("faction_id", faction_id);

            return Sdk.ExecuteAsync<ListResult<WebHookSelection>>(request);
        }
    
        /// <summary>
        /// Returns selections for a given WebHookConsumer. 
        /// Results are paginated and sorted. This API is used in conjunction with TalrolioCRM.
        /// Security Notes: This endpoint is secured by AppLabel. This endpoint
        /// is normally invoked by the outer manager endpoint, thus filtered results are returned.
        /// </summary>
        /// <param name="webhook_consumer_id">Parent WebHookConsumer</param>
        /// <param name="skip">Records to skip</param>
        /// <param name="take">Records to return</param>
        /// <param name="order_by">Arbitrary ordering (advanced).</param>
        /// <param name="descending">Descending flag (advanced).</param>
        /// <param name="keyword">Keyword to search for</param>
        public Task<ListResult<WebHookSelection>> GetWebHookSelectionByWebHookConsumerAsync(Guid webhook_consumer_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            // The consumer ID goes in the path, so it is required here, unlike the optional filter
            // in Find.
            request.Resource = "webhookselections/by_webhookconsumer/{webhook_consumer_id}";
            
            request.AddUrlSegment("webhook_consumer_id", webhook_consumer_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<WebHookSelection>>(request);
        }
    
        /// <summary>
        /// Returns selections for a given faction. Results are paginated and sorted. This API is used in 
        /// conjunction with TalrolioCRM.
        /// 
        /// Security Notes: This endpoint is secured by AppLabel.
        /// </summary>
        /// <param name="faction_id">Target faction</param>
        /// <param name="skip">Records to skip</param>
        /// <param name="take">Records to return</param>
        /// <param name="order_by">Arbitrary ordering (advanced).</param>
        /// <param name="descending">Descending flag (advanced).</param>
        /// <param name="keyword">Keyword to search for</param>
        public Task<ListResult<WebHookSelection>> GetWebHookSelectionByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            // The faction ID goes in the path, so it is required here; Find takes it as an
            // optional query value instead.
            request.Resource = "webhookselections/by_faction/{faction_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<WebHookSelection>>(request);
        }
    
        /// <summary>
        /// Creates a new selection. This is typically invoked by an Inner service manager
        /// subservice method.
        /// </summary>
        /// <param name="webhookselection">Record</param>
        public Task<ItemResult<WebHookSelection>> CreateWebHookSelectionAsync(WebHookSelection webhookselection)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            // The record is serialized whole as the JSON body; the created record comes back in
            // ItemResult.
            request.Resource = "webhookselections";
            
            request.AddJsonBody(webhookselection);

            return Sdk.ExecuteAsync<ItemResult<WebHookSelection>>(request);
        }
    
        /// <summary>
        /// Update an existing selectiom. This is typically invoked by an Inner service manager
        /// subservice method.
        /// </summary>
        /// <param name="webhook_selection_id">WebHook record ID</param>
        /// <param name="webhookselection">Record</param>
        public Task<ItemResult<WebHookSelection>> UpdateWebHookSelectionAsync(Guid webhook_selection_id, WebHookSelection webhookselection)
        {
            var request = new RestRequestEx(RestSharp.Method.PUT);
            // The route ID picks the record to replace, and the full record is sent with PUT.
            request.Resource = "webhookselections/{webhook_selection_id}";
            
            request.AddUrlSegment("webhook_selection_id", webhook_selection_id.ToString());
            
            request.AddJsonBody(webhookselection);

            return Sdk.ExecuteAsync<ItemResult<WebHookSelection>>(request);
        }
    
        /// <summary>
        /// Delete an existing selection. This is typically invoked by an Inner service manager
        /// subservice method.
        /// </summary>
        /// <param name="webhook_selection_id">WebHook record ID</param>
        public Task<ActionResult> DeleteWebHookSelectionAsync(Guid webhook_selection_id)
        {
            var request = new RestRequestEx(RestSharp.Method.DELETE);
            // The result is an ActionResult, not the removed record, so callers keep any copy they
            // need before deleting.
            request.Resource = "webhookselections/{webhook_selection_id}";
            
            request.AddUrlSegment("webhook_selection_id", webhook_selection_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
