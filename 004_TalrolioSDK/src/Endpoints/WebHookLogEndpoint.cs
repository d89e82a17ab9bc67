/*
 * Wraps webhook log calls: fetch one by id, list by faction, create, update and delete. Unlike the
 * consumer and event endpoints, there is no general Find and no keyword on the listing. Each
 * method builds one RestRequestEx and returns the SDK's ExecuteAsync task for its result type.
 */
using System;
using System.Threading.Tasks;

using RestSharp;
using Suzy;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class WebHookLogEndpoint : EndpointBase
    {
        public WebHookLogEndpoint(TalrolioSDK api) : base(api)
        {
            
        }

        // Endpoints for WebHookLog

		
		// Returns the object with the specified ID. // 
		public Task<ItemResult<WebHookLog>> GetWebHookLogAsync(
			System.Guid  web_hook_log_id)
		{
			// The id placeholder here is web_hook_log_id, and the same spelling is used by update
			// and delete, so the names must match the Resource template exactly.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "webhooklogs/{web_hook_log_id}";
            
            request.AddUrlSegment("web_hook_log_id", web_hook_log_id.ToString());

			return this.Sdk.ExecuteAsync<ItemResult<WebHookLog>>(request);
		}

		// Returns all the webhook logs for the specified faction. // 
		public Task<ListResult<WebHookLog>> GetWebHookLogByFactionAsync(
			System.Guid  faction_id,
			int skip=0,
			int take=10,
			string order_by="",
			bool descending=false)
		{
			// The faction is in the path; skip, take, order_by and descending are the only query
			// values. With skip=10 and take=10 the call asks for the second page of ten logs.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "webhooklogs/by_faction/{faction_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

			return this.Sdk.ExecuteAsync<ListResult<WebHookLog>>(request);
		}

		// Creates a new object. // 
		public Task<ItemResult<WebHookLog>> CreateWebHookLogAsync(
			WebHookLog webhooklog)
		{
			// This is a POST to the bare "webhooklogs" resource with the WebHookLog serialized as
			// JSON.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "webhooklogs";
            
			// Post body          
            request.AddJsonBody(webhooklog);

			return this.Sdk.ExecuteAsync<ItemResult<WebHookLog>>(request);
		}

		// Changes the specified object. // 
		public Task<ItemResult<WebHookLog>> UpdateWebHookLogAsync(
			System.Guid  web_hook_log_id,
			WebHookLog webhooklog)
		{
			// PUT to the same template as get and delete; the path id and the body are not
			// compared here.
			var request = new RestRequestEx(Method.PUT);
            request.Resource = "webhooklogs/{web_hook_log_id}";
            
            request.AddUrlSegment("web_hook_log_id", web_hook_log_id.ToString());
			// Post body          
            request.AddJsonBody(webhooklog);

			return this.Sdk.ExecuteAsync<ItemResult<WebHookLog>>(request);
		}

		// Delete the specified object. // 
		public Task<ActionResult> DeleteWebHookLogAsync(
			System.Guid  web_hook_log_id)
		{
			// DELETE with only the path id, so there is no body.
			var request = new RestRequestEx(Method.DELETE);
            request.Resource = "webhooklogs/{web_hook_log_id}";
            
            request.AddUrlSegment("web_hook_log_id", web_hook_log_id.ToString());

			return this.Sdk.ExecuteAsync<ActionResult>(request);
		}
    }
}
