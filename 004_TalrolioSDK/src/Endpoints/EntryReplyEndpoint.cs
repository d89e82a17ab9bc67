/*
 * Sends the entry reply requests: get by id, two paged listings, and create, update and delete.
 * Both listings take a parameter called entry_id and fill the same {entry_id} placeholder. They
 * hit different routes, by_entryorig and by_entryreply, so the method chosen decides how the
 * server matches that id.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
 
namespace Talrolio.SDK.Endpoints 
{	public class EntryReplyEndpoint : EndpointBase
	{
		public EntryReplyEndpoint(TalrolioSDK api) : base(api) { }

		/// <summary>
		/// 
		/// <para>GET /entryreplys/{entry_reply_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<EntryReply>> GetEntryReplyAsync(Guid entry_reply_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entryreplys/{entry_reply_id}";
			request.AddUrlSegment("entry_reply_id",entry_reply_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<EntryReply>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /entryreplys/by_entryorig/{entry_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<EntryReply>> GetEntryReplyByEntryOrigAsync(Guid entry_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entryreplys/by_entryorig/{entry_id}";
			// For by_entryorig, the given entry_id fills the path. Paging works as in the other
			// listings, with skip = 0 and take = 10 unless given.
			request.AddUrlSegment("entry_id",entry_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<EntryReply>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /entryreplys/by_entryreply/{entry_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<EntryReply>> GetEntryReplyByEntryReplyAsync(Guid entry_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entryreplys/by_entryreply/{entry_id}";
			// Same entry_id placeholder as the by_entryorig call but the by_entryreply route; the
			// two requests differ only in that path word.
			request.AddUrlSegment("entry_id",entry_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<EntryReply>>(request);
		}

		/// <summary>
		/// 
		/// <para>POST /entryreplys 
		/// </para>
		/// </summary>
		public Task<ItemResult<EntryReply>> CreateEntryReplyAsync(EntryReply entryreply)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "entryreplys";
			// Create serializes the EntryReply model into the JSON body with no path id.
			request.AddJsonBody(entryreply);
			return Sdk.ExecuteAsync<ItemResult<EntryReply>>(request);
		}

		/// <summary>
		/// 
		/// <para>PUT /entryreplys/{entry_reply_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<EntryReply>> UpdateEntryReplyAsync(Guid entry_reply_id, EntryReply entryreply)
		{
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "entryreplys/{entry_reply_id}";
			// entry_reply_id in the path picks the reply to update, and the body holds the new
			// values.
			request.AddUrlSegment("entry_reply_id",entry_reply_id.ToString());
			request.AddJsonBody(entryreply);
			return Sdk.ExecuteAsync<ItemResult<EntryReply>>(request);
		}

		/// <summary>
		/// 
		/// <para>DELETE /entryreplys/{entry_reply_id} 
		/// </para>
		/// </summary>
		public Task<ActionResult> DeleteEntryReplyAsync(Guid entry_reply_id)
		{
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "entryreplys/{entry_reply_id}";
			// DELETE carries only the id in the path and expects an ActionResult back.
			request.AddUrlSegment("entry_reply_id",entry_reply_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
 }
