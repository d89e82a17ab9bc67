/*
 * Maps entry response routes onto RestSharp requests. Reading one response needs two ids, the
 * parent entry and the response, while update and delete address a response by its own id alone.
 * The listings filter by entry or by account and page with skip and take. Each method builds a new
 * request and returns the task from Sdk.ExecuteAsync.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
 
namespace Talrolio.SDK.Endpoints 
{	public class EntryResponseEndpoint : EndpointBase
	{
		public EntryResponseEndpoint(TalrolioSDK api) : base(api) { }

		/// <summary>
		/// 
		/// <para>GET /entryresponses/{entry_id}/{entry_response_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<EntryResponse>> GetEntryResponseAsync(Guid entry_id, Guid entry_response_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entryresponses/{entry_id}/{entry_response_id}";
			// Segments are substituted by name, so adding entry_response_id before entry_id still
			// yields entryresponses/<entry id>/<response id>.
			request.AddUrlSegment("entry_response_id",entry_response_id.ToString());
			request.AddUrlSegment("entry_id",entry_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<EntryResponse>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /entryresponses/by_entry/{entry_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<EntryResponse>> GetEntryResponseByEntryAsync(Guid entry_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entryresponses/by_entry/{entry_id}";
			// entry_id goes in the path; by default, skip = 0 and take = 10 ask for the first ten
			// responses of that entry.
			request.AddUrlSegment("entry_id",entry_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<EntryResponse>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /entryresponses/by_account/{account_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<EntryResponse>> GetEntryResponseByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entryresponses/by_account/{account_id}";
			// Same listing, keyed by account_id in the path.
			request.AddUrlSegment("account_id",account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<EntryResponse>>(request);
		}

		/// <summary>
		/// 
		/// <para>POST /entryresponses 
		/// </para>
		/// </summary>
		public Task<ItemResult<EntryResponse>> CreateEntryResponseAsync(EntryResponse entryresponse)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "entryresponses";
			// Create posts the model as JSON with no path ids, so any link to an entry travels
			// only inside the body.
			request.AddJsonBody(entryresponse);
			return Sdk.ExecuteAsync<ItemResult<EntryResponse>>(request);
		}

		/// <summary>
		/// 
		/// <para>PUT /entryresponses/{entry_response_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<EntryResponse>> UpdateEntryResponseAsync(Guid entry_response_id, EntryResponse entryresponse)
		{
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "entryresponses/{entry_response_id}";
			// Unlike the get call, update names only entry_response_id in the path, not the entry
			// id.
			request.AddUrlSegment("entry_response_id",entry_response_id.ToString());
			request.AddJsonBody(entryresponse);
			return Sdk.ExecuteAsync<ItemResult<EntryResponse>>(request);
		}

		/// <summary>
		/// 
		/// <para>DELETE /entryresponses/{entry_response_id} 
		/// </para>
		/// </summary>
		public Task<ActionResult> DeleteEntryResponseAsync(Guid entry_response_id)
		{
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "entryresponses/{entry_response_id}";
			// Delete, like update, needs only the response id.
			request.AddUrlSegment("entry_response_id",entry_response_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
 }
