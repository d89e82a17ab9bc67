/*
 * Wraps create, read, update, delete and list calls for webhook consumers. Get, update and delete
 * share one templated resource and differ only in HTTP verb. Create and the general Find share the
 * bare collection resource, told apart by POST versus GET. Each method builds one RestRequestEx
 * and returns the SDK's ExecuteAsync task for its result type.
 */
using System;
using System.Threading.Tasks;

using RestSharp;
using Suzy;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class WebHookConsumerEndpoint : EndpointBase
    {
        public WebHookConsumerEndpoint(TalrolioSDK api) : base(api)
        {
            
        }

        // Endpoints for WebHookConsumer

		
		// Returns the object with the specified ID. // 
		public Task<ItemResult<WebHookConsumer>> GetWebHookConsumerAsync(
			System.Guid  webhook_consumer_id)
		{
			// The same "webhookconsumers/{webhook_consumer_id}" template is used with PUT and
			// DELETE further down; only the verb makes this a read.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "webhookconsumers/{webhook_consumer_id}";
            
            request.AddUrlSegment("webhook_consumer_id", webhook_consumer_id.ToString());

			return this.Sdk.ExecuteAsync<ItemResult<WebHookConsumer>>(request);
		}

		// Returns a query of the objects. // 
		public Task<ListResult<WebHookConsumer>> Find(
			int skip=0,
			int take=10,
			string keyword="",
			string order_by="",
			bool descending=false,
			Guid? faction_id=null)
		{
			// Query values keep their native types here, unlike the thread listings, which convert
			// to strings. The optional faction_id is passed as a nullable Guid directly, not
			// mapped to an empty string.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "webhookconsumers";
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);

			return this.Sdk.ExecuteAsync<ListResult<WebHookConsumer>>(request);
		}

		// Returns all webhook consumers for a faction. // 
		public Task<ListResult<WebHookConsumer>> GetWebHookConsumerByFactionAsync(
			System.Guid  faction_id,
			int skip=0,
			int take=10,
			string order_by="",
			bool descending=false,
			string keyword="")
		{
			// Here the faction is a required path segment rather than an optional filter, and
			// keyword moves to the last parameter position with an empty default.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "webhookconsumers/by_faction/{faction_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

			return this.Sdk.ExecuteAsync<ListResult<WebHookConsumer>>(request);
		}

		// Creates a new object. // 
		public Task<ItemResult<WebHookConsumer>> CreateWebHookConsumerAsync(
			WebHookConsumer webhookconsumer)
		{
			// This is a POST to the same bare resource that Find reads with GET, and the whole
			// WebHookConsumer is the JSON body.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "webhookconsumers";
            
			// Post body          
            request.AddJsonBody(webhookconsumer);

			return this.Sdk.ExecuteAsync<ItemResult<WebHookConsumer>>(request);
		}

		// Changes the specified object. // 
		public Task<ItemResult<WebHookConsumer>> UpdateWebHookConsumerAsync(
			System.Guid  webhook_consumer_id,
			WebHookConsumer webhookconsumer)
		{
			// The id in the path and any id inside the serialized WebHookConsumer are not compared
			// here.
			var request = new RestRequestEx(Method.PUT);
            request.Resource = "webhookconsumers/{webhook_consumer_id}";
            
            request.AddUrlSegment("webhook_consumer_id", webhook_consumer_id.ToString());
			// Post body          
            request.AddJsonBody(webhookconsumer);

			return this.Sdk.ExecuteAsync<ItemResult<WebHookConsumer>>(request);
		}

		// Delete the specified object. // 
		public Task<ActionResult> DeleteWebHookConsumerAsync(
			System.Guid  webhook_consumer_id)
		{
			// A DELETE with only the path id and no body; the result is an ActionResult rather
			// than an item.
			var request = new RestRequestEx(Method.DELETE);
            request.Resource = "webhookconsumers/{webhook_consumer_id}";
            
            request.AddUrlSegment("webhook_consumer_id", webhook_consumer_id.ToString());

			return this.Sdk.ExecuteAsync<ActionResult>(request);
		}
    }
}
