/*
 * Wraps create, read, update, delete and list calls for webhook events. Events can be listed
 * generally, by webhook selection, or by signal. Get, update and delete share the templated
 * "webhookevents/{webhook_event_id}" resource, and create and Find share the bare collection
 * resource. Each method builds a RestRequestEx and returns the SDK's ExecuteAsync task without
 * awaiting it.
 */
using System;
using System.Threading.Tasks;

using RestSharp;
using Suzy;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class WebHookEventEndpoint : EndpointBase
    {
        public WebHookEventEndpoint(TalrolioSDK api) : base(api)
        {
            
        }

        // Endpoints for WebHookEvent

		
		// Returns the object with the specified ID. // 
		public Task<ItemResult<WebHookEvent>> GetWebHookEventAsync(
			System.Guid  webhook_event_id)
		{
			// The verb alone separates this read from the update and delete calls on the same
			// template.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "webhookevents/{webhook_event_id}";
            
            request.AddUrlSegment("webhook_event_id", webhook_event_id.ToString());

			return this.Sdk.ExecuteAsync<ItemResult<WebHookEvent>>(request);
		}

		// Returns a query of the objects. // 
		public Task<ListResult<WebHookEvent>> Find(
			int skip=0,
			int take=10,
			string keyword="",
			string order_by="",
			bool descending=false,
			Guid? webhook_selection_id=null,
			Guid? signal_id=null)
		{
			// Two optional filters, webhook_selection_id and signal_id, are passed as nullable
			// Guids without conversion. Both are added on every call even when no filter is
			// wanted. The other values keep their native types, so skip=0 and take=10 give the
			// first ten events.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "webhookevents";
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("webhook_selection_id", webhook_selection_id);
            request.AddParameter("signal_id", signal_id);

			return this.Sdk.ExecuteAsync<ListResult<WebHookEvent>>(request);
		}

		// Returns all webhook events for a webhook selection. // 
		public Task<ListResult<WebHookEvent>> GetWebHookEventByWebHookSelectionAsync(
			System.Guid  webhook_selection_id,
			int skip=0,
			int take=10,
			string order_by="",
			bool descending=false,
			string keyword="")
		{
			// The selection moves from an optional query filter in Find to a required path
			// segment. keyword here is the last argument with an empty default.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "webhookevents/by_webhookselection/{webhook_selection_id}";
            
            request.AddUrlSegment("webhook_selection_id", webhook_selection_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

			return this.Sdk.ExecuteAsync<ListResult<WebHookEvent>>(request);
		}

		// Returns all webhook events for a signal. // 
		public Task<ListResult<WebHookEvent>> GetWebHookEventBySignalAsync(
			System.Guid  signal_id,
			int skip=0,
			int take=10,
			string order_by="",
			bool descending=false,
			string keyword="")
		{
			// This has the same shape as the selection listing, keyed by signal_id in the path
			// instead. Both return a ListResult of WebHookEvent.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "webhookevents/by_signal/{signal_id}";
            
            request.AddUrlSegment("signal_id", signal_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

			return this.Sdk.ExecuteAsync<ListResult<WebHookEvent>>(request);
		}

		// Creates a new object. // 
		public Task<ItemResult<WebHookEvent>> CreateWebHookEventAsync(
			WebHookEvent webhookevent)
		{
			// This is a POST to the bare collection resource that Find reads with GET; the event
			// itself is the JSON body.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "webhookevents";
            
			// Post body          
            request.AddJsonBody(webhookevent);

			return this.Sdk.ExecuteAsync<ItemResult<WebHookEvent>>(request);
		}

		// Changes the specified object. // 
		public Task<ItemResult<WebHookEvent>> UpdateWebHookEventAsync(
			System.Guid  webhook_event_id,
			WebHookEvent webhookevent)
		{
			// The path id picks the event to change, and the body carries the full WebHookEvent.
			// Neither is checked against the other here.
			var request = new RestRequestEx(Method.PUT);
            request.Resource = "webhookevents/{webhook_event_id}";
            
            request.AddUrlSegment("webhook_event_id", webhook_event_id.ToString());
			// Post body          
            request.AddJsonBody(webhookevent);

			return this.Sdk.ExecuteAsync<ItemResult<WebHookEvent>>(request);
		}

		// Delete the specified object. // 
		public Task<ActionResult> DeleteWebHookEventAsync(
			System.Guid  webhook_event_id)
		{
			// No body is sent, and the response is read as an ActionResult.
			var request = new RestRequestEx(Method.DELETE);
            request.Resource = "webhookevents/{webhook_event_id}";
            
            request.AddUrlSegment("webhook_event_id", webhook_event_id.ToString());

			return this.Sdk.ExecuteAsync<ActionResult>(request);
		}
    }
}
