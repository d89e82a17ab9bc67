/*
 * Sends changes to group targets to the service as POST requests, each built on a RestRequestEx
 * and run through the inherited Sdk. One call changes a member's role through the path, and the
 * other posts a whole GroupTarget for upsert.
 */
using System;
using RestSharp;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	public class GroupTargetsEndpoint : EndpointBase
	{
		public GroupTargetsEndpoint(TalrolioSDK api)
			: base(api)
		{
		}

        public Task<ActionResult> ChangeRoleAsync(Guid group_target_id, GroupMemberRole member_role)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "grouptargets/{group_target_id}/role/{member_role}";
			request.AddUrlSegment("group_target_id", group_target_id.ToString());
			// The role goes in as its numeric enum value, not its name, so a role whose underlying
			// value is 2 produces grouptargets/<id>/role/2.
			request.AddUrlSegment("member_role", ((int)member_role).ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
		}

        public Task<ActionResult> UpsertGroupTargetAsync(GroupTarget groupTarget)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "grouptargets/upsert";
			// The whole GroupTarget is serialized as the JSON body; the route takes no id in the
			// path, so any identity must travel inside the object.
			request.AddJsonBody(groupTarget);
            return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
