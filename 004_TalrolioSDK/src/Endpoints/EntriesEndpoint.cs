/*
 * Wraps the entry calls of a REST API. Each method builds one RestRequestEx from an HTTP verb and
 * a resource template, fills the template's placeholders and parameters from its arguments, and
 * returns the task from the shared SDK object's ExecuteAsync without awaiting it. Nothing is kept
 * between calls, so the methods can be called in any order. Arguments are converted before that
 * task exists, so an exception there is thrown at the call site rather than from the task.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using RestSharp;
using Suzy;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
    public class EntriesEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes the SDK instance to EndpointBase; every method below sends its request through
        /// this.Sdk.
        /// </summary>
        public EntriesEndpoint(TalrolioSDK api) : base(api)
        {
            
        }

        // Endpoints for Entries

		
		// Favorites an entry for the current account. // 
		public Task<ActionResult> SetLike(
			System.Guid  entry_id,
			bool  like)
		{
			// The flag goes in the path, not the body. bool.ToString gives "True" or "False", so
			// liking an entry asks for a path ending in /True.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "entrys/set_like/{entry_id}/{like}";
            
            request.AddUrlSegment("entry_id", entry_id.ToString());
            request.AddUrlSegment("like", like.ToString());

			return this.Sdk.ExecuteAsync<ActionResult>(request);
		}

		// Adds an entry to the thread // 
		public Task<ItemResult<Entry>> AddEntryAsync(
			EntryInput entry)
		{
			// The EntryInput is serialized as the JSON body, and the response is read as an
			// ItemResult holding the created Entry.
			var request = new RestRequestEx(Method.POST);
            request.Resource = "entrys/add";
            
			// Post body          
            request.AddJsonBody(entry);

			return this.Sdk.ExecuteAsync<ItemResult<Entry>>(request);
		}

		// Returns entries within the specified topic thread. // 
		public Task<ListResult<Entry>> GetEntryByThreadPagedAsync(
			System.Guid  thread_id,
			long skip=0,
			int take=10,
			string order_by="",
			bool descending=false)
		{
			// On a GET these parameters go into the query string. skip is a long here, while the
			// thread pagers use int. With skip=20 and take=10 the call asks for the third page of
			// ten entries. The empty order_by default is still sent.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "entrys/paged_by_thread/{thread_id}";
            
            request.AddUrlSegment("thread_id", thread_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

			return this.Sdk.ExecuteAsync<ListResult<Entry>>(request);
		}

		// Changes the specified Entry for the account (saves). // 
		public Task<ItemResult<Entry>> ChangeEntryAsync(
			System.Guid  entry_id,
			EntryInput entry)
		{
			// The id is taken from the path, and the changes come from the same EntryInput type
			// that AddEntryAsync uses.
			var request = new RestRequestEx(Method.PUT);
            request.Resource = "entrys/change/{entry_id}";
            
            request.AddUrlSegment("entry_id", entry_id.ToString());
			// Post body          
            request.AddJsonBody(entry);

			return this.Sdk.ExecuteAsync<ItemResult<Entry>>(request);
		}

		// Removes an entry from the thread // 
		public Task<ActionResult> RemoveEntryAsync(
			System.Guid  entry_id)
		{
			var request = new RestRequestEx(Method.DELETE);
            request.Resource = "entrys/remove/{entry_id}";
            
            request.AddUrlSegment("entry_id", entry_id.ToString());

			return this.Sdk.ExecuteAsync<ActionResult>(request);
		}

		// Get visible rank on thread entry // 
		public Task<ItemResult<long>> GetVisibleRank(
			System.Guid  thread_id,
			long  rank)
		{
			// Both the thread and the rank go into the path, and the answer is read as a single
			// long wrapped in ItemResult.
			var request = new RestRequestEx(Method.GET);
            request.Resource = "entrys/visible_rank/{thread_id}/{rank}";
            
            request.AddUrlSegment("thread_id", thread_id.ToString());
            request.AddUrlSegment("rank", rank.ToString());

			return this.Sdk.ExecuteAsync<ItemResult<long>>(request);
		}
    }
}
