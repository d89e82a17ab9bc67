/*
 * Covers entry routes: fetch by id, paged listings by thread or by account, create, update,
 * delete, and a separate rank change. The rank change differs from the other writes because it
 * posts to a sub-path of the entry and sends no body, with the new priority placed in the URL
 * itself. Every method returns the task from Sdk.ExecuteAsync without awaiting it, so the caller
 * decides when to wait.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
 
namespace Talrolio.SDK.Endpoints 
{	public class EntryEndpoint : EndpointBase
	{
		public EntryEndpoint(TalrolioSDK api) : base(api) { }

		/// <summary>
		/// 
		/// <para>GET /entrys/{entry_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<Entry>> GetEntryAsync(Guid entry_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entrys/{entry_id}";
			request.AddUrlSegment("entry_id",entry_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Entry>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /entrys/by_thread/{thread_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<Entry>> GetEntryByThreadAsync(Guid thread_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entrys/by_thread/{thread_id}";
			// thread_id fills the one placeholder in the path; the list is then paged with skip
			// and take, 10 records by default.
			request.AddUrlSegment("thread_id",thread_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<Entry>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /entrys/by_account/{account_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<Entry>> GetEntryByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entrys/by_account/{account_id}";
			// Same listing shape, keyed by account instead; order_by is passed on as an empty
			// string unless the caller names a field.
			request.AddUrlSegment("account_id",account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<Entry>>(request);
		}

		/// <summary>
		/// 
		/// <para>POST /entrys 
		/// </para>
		/// </summary>
		public Task<ItemResult<Entry>> CreateEntryAsync(Entry entry)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "entrys";
			request.AddJsonBody(entry);
			return Sdk.ExecuteAsync<ItemResult<Entry>>(request);
		}

		/// <summary>
		/// 
		/// <para>PUT /entrys/{entry_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<Entry>> UpdateEntryAsync(Guid entry_id, Entry entry)
		{
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "entrys/{entry_id}";
			request.AddUrlSegment("entry_id",entry_id.ToString());
			// Update sends the full Entry model as JSON; the rank is changed through its own route
			// in UpdateEntryRankAsync.
			request.AddJsonBody(entry);
			return Sdk.ExecuteAsync<ItemResult<Entry>>(request);
		}

		/// <summary>
		/// 
		/// <para>POST /entrys/{entry_id}/update_rank/{priority} 
		/// </para>
		/// </summary>
		public Task<ActionResult> UpdateEntryRankAsync(Guid entry_id, int priority)
		{
			// A POST with no JSON body: both values travel in the path. For example, an entry id
			// with priority 3 gives entrys/<entry id>/update_rank/3.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "entrys/{entry_id}/update_rank/{priority}";
			request.AddUrlSegment("entry_id",entry_id.ToString());
			// int.ToString turns the priority into decimal digits for the URL; the method does not
			// range-check it.
			request.AddUrlSegment("priority",priority.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

		/// <summary>
		/// 
		/// <para>DELETE /entrys/{entry_id} 
		/// </para>
		/// </summary>
		public Task<ActionResult> DeleteEntryAsync(Guid entry_id)
		{
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "entrys/{entry_id}";
			request.AddUrlSegment("entry_id",entry_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
 }
