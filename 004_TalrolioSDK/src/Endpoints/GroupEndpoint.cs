/*
 * Exposes the group resource as async calls that each build one RestRequestEx and return the task
 * from the Sdk's ExecuteAsync. Groups can be listed in two ways. Find filters the base resource by
 * an optional faction_id. GetGroupByFactionAsync requires the faction and puts it in the path.
 * Create, update and delete follow the same body and path pattern as the other endpoints.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
	public class GroupEndpoint : EndpointBase
	{
		public GroupEndpoint(TalrolioSDK api) : base(api){}

		public Task<ItemResult<Group>> GetGroupAsync(System.Guid group_id)
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "groups/{group_id}";
			request.AddUrlSegment("group_id", group_id.ToString());

			return Sdk.ExecuteAsync<ItemResult<Group>>(request);
		}

		/// <summary>
		/// keyword comes before order_by in this signature but last in GetGroupByFactionAsync, so
		/// positional calls differ.
		/// </summary>
		public Task<ListResult<Group>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? faction_id = null)
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "groups";
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			// faction_id is added even when it is null.
			request.AddParameter("faction_id", faction_id);

			return Sdk.ExecuteAsync<ListResult<Group>>(request);
		}

		/// <summary>
		/// The faction id is required here and goes in the by_faction path; paging values are
		/// forwarded unchecked.
		/// </summary>
		public Task<ListResult<Group>> GetGroupByFactionAsync(System.Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "groups/by_faction/{faction_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<Group>>(request);
		}

		public Task<ItemResult<Group>> CreateGroupAsync(Group group)
		{
			RestRequestEx request = new RestRequestEx(Method.POST);
			request.Resource = "groups";

			request.AddJsonBody(group);
			return Sdk.ExecuteAsync<ItemResult<Group>>(request);
		}

		/// <summary>
		/// The id from the argument goes in the path and the object goes in the JSON body; nothing
		/// here compares the two.
		/// </summary>
		public Task<ItemResult<Group>> UpdateGroupAsync(System.Guid group_id, Group group)
		{
			RestRequestEx request = new RestRequestEx(Method.PUT);
			request.Resource = "groups/{group_id}";
			request.AddUrlSegment("group_id", group_id.ToString());
			request.AddJsonBody(group);
			return Sdk.ExecuteAsync<ItemResult<Group>>(request);
		}

		/// <summary>
		/// Returns ActionResult rather than the deleted group.
		/// </summary>
		public Task<ActionResult> DeleteGroupAsync(System.Guid group_id)
		{
			RestRequestEx request = new RestRequestEx(Method.DELETE);
			request.Resource = "groups/{group_id}";
			request.AddUrlSegment("group_id", group_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);

		}

	}
}
