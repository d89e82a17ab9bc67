/*
 * Wraps the group member resource as async calls. Each method creates a new RestRequestEx, fills
 * the path template and parameters, and returns the Sdk's ExecuteAsync task without awaiting it.
 * Members can be searched through Find, which takes optional group, group target and account
 * filters together, or through three By methods that each require one id in the path. The
 * single-item methods use group_member_id, and writes send the whole GroupMember as JSON.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
	public class GroupMemberEndpoint : EndpointBase
	{
		public GroupMemberEndpoint(TalrolioSDK api) : base(api){}

		public Task<ItemResult<GroupMember>> GetGroupMemberAsync(System.Guid group_member_id)
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "groupmembers/{group_member_id}";
			request.AddUrlSegment("group_member_id", group_member_id.ToString());

			return Sdk.ExecuteAsync<ItemResult<GroupMember>>(request);
		}

		/// <summary>
		/// Filters can be combined here, which the By methods cannot do. keyword sits before
		/// order_by here, while the By methods place it last.
		/// </summary>
		public Task<ListResult<GroupMember>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? group_id = null, System.Guid? group_target_id = null, System.Guid? account_id = null)
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "groupmembers";
			// Paging values go out as given. The defaults are skip 0 and take 10, and there is no
			// check for negatives.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			// All three filter ids are added whether or not they hold a value.
			request.AddParameter("group_id", group_id);
			request.AddParameter("group_target_id", group_target_id);
			request.AddParameter("account_id", account_id);

			return Sdk.ExecuteAsync<ListResult<GroupMember>>(request);
		}

		/// <summary>
		/// Requires the group id in the path. None of the other filters from Find can be added
		/// here.
		/// </summary>
		public Task<ListResult<GroupMember>> GetGroupMemberByGroupAsync(System.Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "groupmembers/by_group/{group_id}";
			request.AddUrlSegment("group_id", group_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<GroupMember>>(request);
		}

		/// <summary>
		/// The path uses by_grouptarget with the group_target_id placeholder. The name passed to
		/// AddUrlSegment must match the name in braces, because segments are bound by name.
		/// </summary>
		public Task<ListResult<GroupMember>> GetGroupMemberByGroupTargetAsync(System.Guid group_target_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "groupmembers/by_grouptarget/{group_target_id}";
			request.AddUrlSegment("group_target_id", group_target_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<GroupMember>>(request);
		}

		/// <summary>
		/// Account-keyed listing with the same paging, sorting and keyword parameters as the other
		/// By methods.
		/// </summary>
		public Task<ListResult<GroupMember>> GetGroupMemberByAccountAsync(System.Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "groupmembers/by_account/{account_id}";
			request.AddUrlSegment("account_id", account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<GroupMember>>(request);
		}

		/// <summary>
		/// POST sends the member as JSON with no id in the path.
		/// </summary>
		public Task<ItemResult<GroupMember>> CreateGroupMemberAsync(GroupMember groupmember)
		{
			RestRequestEx request = new RestRequestEx(Method.POST);
			request.Resource = "groupmembers";

			request.AddJsonBody(groupmember);
			return Sdk.ExecuteAsync<ItemResult<GroupMember>>(request);
		}

		/// <summary>
		/// The id goes in the path and the object in the body; nothing here compares the two.
		/// </summary>
		public Task<ItemResult<GroupMember>> UpdateGroupMemberAsync(System.Guid group_member_id, GroupMember groupmember)
		{
			RestRequestEx request = new RestRequestEx(Method.PUT);
			request.Resource = "groupmembers/{group_member_id}";
			request.AddUrlSegment("group_member_id", group_member_id.ToString());
			request.AddJsonBody(groupmember);
			return Sdk.ExecuteAsync<ItemResult<GroupMember>>(request);
		}

		/// <summary>
		/// Returns ActionResult, so the result type holds no GroupMember.
		/// </summary>
		public Task<ActionResult> DeleteGroupMemberAsync(System.Guid group_member_id)
		{
			RestRequestEx request = new RestRequestEx(Method.DELETE);
			request.Resource = "groupmembers/{group_member_id}";
			request.AddUrlSegment("group_member_id", group_member_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);

		}

	}
}
