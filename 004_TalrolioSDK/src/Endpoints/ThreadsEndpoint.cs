/*
 * Wraps the thread calls: uploading a photo or video for a thread, starting and changing threads,
 * paged and keyword listings, and per-account follow and sticky flags. Each method builds one
 * RestRequestEx and returns the SDK's ExecuteAsync task without awaiting it. The listing methods
 * turn every query value into a string first, and send a null tag, including or excluding value as
 * an empty string rather than leaving it out. Booleans in paths and queries are rendered by
 * bool.ToString as "True" or "False".
 */
using System;
using System.Threading.Tasks;

using RestSharp;
using Suzy;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Endpoints
{
    public class ThreadsEndpoint : EndpointBase
    {
        public ThreadsEndpoint(TalrolioSDK api) : base(api)
        {
            
        }

        // Endpoints for Threads

		
		// Uploads and adds a FactionAsset. // 
		public Task<ItemResult<FactionAsset>> AddPhotoForThreadAsync(
			System.Guid  faction_id,
			UploadedFile input,
			System.Guid  thread_id)
		{
			// thread_id is the last argument but the second path segment. The UploadedFile is sent
			// as a JSON body, not as multipart form data.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "threads/photo/{faction_id}/{thread_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("thread_id", thread_id.ToString());
			// Post body
			request.AddJsonBody(input);

			return this.Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
		}

		// Uploads and adds a FactionAsset. // 
		public Task<ItemResult<FactionAsset>> AddVideoForThreadAsync(
			System.Guid  faction_id,
			UploadedFile input,
			System.Guid  thread_id)
		{
			// This differs from AddPhotoForThreadAsync only in the "video" route segment, and it
			// takes the same UploadedFile body.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "threads/video/{faction_id}/{thread_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("thread_id", thread_id.ToString());
			// Post body
			request.AddJsonBody(input);

			return this.Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
		}

		// Starts a new thread // 
		public Task<ItemResult<Thread>> StartThreadAsync(
			ThreadStartInput thread)
		{
			// The whole ThreadStartInput is the JSON body; no id is in the path because the thread
			// does not exist yet.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "threads/start";
            
			// Post body          
            request.AddJsonBody(thread);

			return this.Sdk.ExecuteAsync<ItemResult<Thread>>(request);
		}

		// Returns the Thread based on the ID. // 
		public Task<ItemResult<Thread>> GetForFactionAccount(
			System.Guid  thread_id)
		{
			// Only the thread id is sent; the response is read as a single Thread.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "threads/for_faction_account/{thread_id}";
            
            request.AddUrlSegment("thread_id", thread_id.ToString());

			return this.Sdk.ExecuteAsync<ItemResult<Thread>>(request);
		}

		// Returns threads based on topic and tag information. // 
		public Task<ListResult<Thread>> GetByTopicAccount(
			System.Guid  topic_id,
			int skip=0,
			int take=10,
			string order_by="",
			bool descending=false,
			bool favorite=false,
			bool disabled=false,
			Guid? topic_tag_id=null)
		{
			// Every value is converted with ToString before AddParameter, so the flags arrive as
			// "True" or "False". A null topic_tag_id is sent as an empty string rather than left
			// out. A null order_by throws NullReferenceException at its ToString call, before any
			// request exists. With skip=20 and take=10 the call asks for the third page of ten.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "threads/by_topic_account/{topic_id}";
            
            request.AddUrlSegment("topic_id", topic_id.ToString());
            request.AddParameter("skip", skip.ToString());
            request.AddParameter("take", take.ToString());
            request.AddParameter("order_by", order_by.ToString());
            request.AddParameter("descending", descending.ToString());
            request.AddParameter("favorite", favorite.ToString());
            request.AddParameter("disabled", disabled.ToString());
            request.AddParameter("topic_tag_id", topic_tag_id == null ? "" : topic_tag_id.ToString());

			return this.Sdk.ExecuteAsync<ListResult<Thread>>(request);
		}

		// Returns threads based on topic and tag information. // 
		public Task<ListResult<Thread>> FindByTopicAccount(
			System.Guid  topic_id,
			string  keyword,
			int skip=0,
			int take=10,
			string order_by="",
			bool descending=false,
			bool favorite=false,
			bool disabled=false,
			Guid? topic_tag_id=null)
		{
			// This builds the same query as GetByTopicAccount on a different route, plus keyword.
			// keyword is the only value passed without ToString, so a null keyword reaches
			// AddParameter unchanged.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "threads/find_by_topic_account/{topic_id}";
            
            request.AddUrlSegment("topic_id", topic_id.ToString());
            request.AddParameter("keyword", keyword);
            request.AddParameter("skip", skip.ToString());
            request.AddParameter("take", take.ToString());
            request.AddParameter("order_by", order_by.ToString());
            request.AddParameter("descending", descending.ToString());
            request.AddParameter("favorite", favorite.ToString());
            request.AddParameter("disabled", disabled.ToString());
            request.AddParameter("topic_tag_id", topic_tag_id == null ? "" : topic_tag_id.ToString());

			return this.Sdk.ExecuteAsync<ListResult<Thread>>(request);
		}

		// Returns a paged list of the most recently active topic threads. // 
		public Task<ListResult<Thread>> GetRecent(
			System.Guid  faction_id,
			int skip=0,
			int take=10,
			Guid? topic_tag_id=null,
			string including=null,
			string excluding=null)
		{
			// including and excluding are the only parameters here that default to null. A null
			// value for them or for topic_tag_id becomes an empty string, so all five query keys
			// are always sent.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "threads/recent/{faction_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip.ToString());
            request.AddParameter("take", take.ToString());
            request.AddParameter("topic_tag_id", topic_tag_id == null ? "" : topic_tag_id.ToString());
            request.AddParameter("including", including == null ? "" : including);
            request.AddParameter("excluding", excluding == null ? "" : excluding);

			return this.Sdk.ExecuteAsync<ListResult<Thread>>(request);
		}

		// Favorites a thread for the current account. // 
		public Task<ActionResult> SetFollow(
			System.Guid  thread_id,
			bool  favorite,
			bool  subscribe)
		{
			// Both flags are path segments, so one cannot be set without the other. For example,
			// favorite true and subscribe false end the path in /True/False.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "threads/set_follow/{thread_id}/{favorite}/{subscribe}";
            
            request.AddUrlSegment("thread_id", thread_id.ToString());
            request.AddUrlSegment("favorite", favorite.ToString());
            request.AddUrlSegment("subscribe", subscribe.ToString());

			return this.Sdk.ExecuteAsync<ActionResult>(request);
		}

		// Sticks a thread for the current account. // 
		public Task<ActionResult> SetSticky(
			System.Guid  thread_id,
			bool  sticky,
			int  sticky_priority)
		{
			// sticky_priority is in the path even when sticky is false. For example, sticky true
			// with priority 5 ends the path in /True/5.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "threads/set_sticky/{thread_id}/{sticky}/{sticky_priority}";
            
            request.AddUrlSegment("thread_id", thread_id.ToString());
            request.AddUrlSegment("sticky", sticky.ToString());
            request.AddUrlSegment("sticky_priority", sticky_priority.ToString());

			return this.Sdk.ExecuteAsync<ActionResult>(request);
		}

		// Changes the specified Thread for the account (saves). // 
		public Task<ItemResult<Thread>> ChangeThreadAsync(
			System.Guid  thread_id,
			Thread thread)
		{
			// The body is a full Thread model rather than an input type. The thread_id in the path
			// and any id inside that body are not compared here.
			var request = new RestRequestEx(Method.PUT);
            request.Resource = "threads/change/{thread_id}";
            
            request.AddUrlSegment("thread_id", thread_id.ToString());
			// Post body          
            request.AddJsonBody(thread);

			return this.Sdk.ExecuteAsync<ItemResult<Thread>>(request);
		}

		// Sticky-ify a thread for the current account. // 
		public Task<ActionResult> ChangeThreadStickyPriorityAsync(
			System.Guid  thread_id,
			int  priority)
		{
			// Unlike the other thread routes, the thread id comes before the action word. Only the
			// priority is sent, whereas SetSticky sends the sticky flag as well.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "threads/{thread_id}/change_sticky_priority/{priority}";
            
            request.AddUrlSegment("thread_id", thread_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());

			return this.Sdk.ExecuteAsync<ActionResult>(request);
		}
    }
}
