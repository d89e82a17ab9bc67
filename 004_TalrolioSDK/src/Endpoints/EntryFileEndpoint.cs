/*
 * Wraps the entry file routes: one record by id, paged lists filtered by entry id or by faction
 * file id, and create, update and delete. Each call builds its own RestRequestEx and returns the
 * task from Sdk.ExecuteAsync, so nothing is shared between calls in this class.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
 
namespace Talrolio.SDK.Endpoints 
{	public class EntryFileEndpoint : EndpointBase
	{
		public EntryFileEndpoint(TalrolioSDK api) : base(api) { }

		/// <summary>
		/// 
		/// <para>GET /entryfiles/{entry_file_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<EntryFile>> GetEntryFileAsync(Guid entry_file_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entryfiles/{entry_file_id}";
			request.AddUrlSegment("entry_file_id",entry_file_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<EntryFile>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /entryfiles/by_entry/{entry_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<EntryFile>> GetEntryFileByEntryAsync(Guid entry_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entryfiles/by_entry/{entry_id}";
			// The entry id goes in the path. skip and take default to 0 and 10, so a call with
			// only the id asks for the first 10 records.
			request.AddUrlSegment("entry_id",entry_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<EntryFile>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /entryfiles/by_factionfile/{faction_file_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<EntryFile>> GetEntryFileByFactionFileAsync(Guid faction_file_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "entryfiles/by_factionfile/{faction_file_id}";
			// Filters by faction_file_id instead of entry_id; the segment name here must match
			// {faction_file_id} in Resource.
			request.AddUrlSegment("faction_file_id",faction_file_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<EntryFile>>(request);
		}

		/// <summary>
		/// 
		/// <para>POST /entryfiles 
		/// </para>
		/// </summary>
		public Task<ItemResult<EntryFile>> CreateEntryFileAsync(EntryFile entryfile)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "entryfiles";
			// No id goes into the path for create; the whole EntryFile is serialized as the JSON
			// body.
			request.AddJsonBody(entryfile);
			return Sdk.ExecuteAsync<ItemResult<EntryFile>>(request);
		}

		/// <summary>
		/// 
		/// <para>PUT /entryfiles/{entry_file_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<EntryFile>> UpdateEntryFileAsync(Guid entry_file_id, EntryFile entryfile)
		{
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "entryfiles/{entry_file_id}";
			// The path id picks the entry file to replace, and the JSON body supplies its fields.
			request.AddUrlSegment("entry_file_id",entry_file_id.ToString());
			request.AddJsonBody(entryfile);
			return Sdk.ExecuteAsync<ItemResult<EntryFile>>(request);
		}

		/// <summary>
		/// 
		/// <para>DELETE /entryfiles/{entry_file_id} 
		/// </para>
		/// </summary>
		public Task<ActionResult> DeleteEntryFileAsync(Guid entry_file_id)
		{
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "entryfiles/{entry_file_id}";
			// Typed as ActionResult rather than ItemResult, so no EntryFile model is expected
			// back.
			request.AddUrlSegment("entry_file_id",entry_file_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
 }
