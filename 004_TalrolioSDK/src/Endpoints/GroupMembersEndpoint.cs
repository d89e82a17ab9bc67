/*
 * Calls the groupmembers API paths: ensure a membership, leave a group, page the memberships for a
 * faction, and fetch one membership by group. Each method builds one request, fills any path
 * placeholder, adds a JSON body or paging parameters, and passes the request to Sdk.ExecuteAsync.
 * No state is kept between calls.
 */
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models;
using System.Threading.Tasks;
using RestSharp;
using System;
using System.Net.Http.Headers;

namespace Talrolio.SDK.Endpoints
{
    public class GroupMembersEndpoint : EndpointBase
    {
        public GroupMembersEndpoint(TalrolioSDK api) : base(api)
        {
        }

        
        /// <summary>
        /// Posts the whole GroupMember as JSON. Only an ActionResult comes back, so no member
        /// object is returned from this call.
        /// </summary>
        public Task<ActionResult> EnsureGroupMemberAsync(
            GroupMember groupmember) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "groupmembers/ensure"
            };
            request.AddJsonBody(groupmember);

            return this.Sdk.ExecuteAsync<ActionResult>(request); 
        }
        
        /// <summary>
        /// No body and no account id are sent; the group id in the path is the only input.
        /// </summary>
        public Task<ActionResult> LeaveGroupAsync(
            Guid group_id) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "groupmembers/leave/{group_id}"
            };
            request.AddUrlSegment("group_id", group_id.ToString());

            return this.Sdk.ExecuteAsync<ActionResult>(request); 
        }
        
        /// <summary>
        /// Pages memberships for a faction with skip and take, which default to 0 and 10. order_by
        /// is sent as an empty string unless the caller gives one.
        /// </summary>
        public Task<ListResult<GroupMember>> GetForFactionAccount(
            Guid faction_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "groupmembers/for_account_faction/{faction_id}"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return this.Sdk.ExecuteAsync<ListResult<GroupMember>>(request); 
        }
        
        public Task<ItemResult<GroupMember>> GetGroupMemberForAccountAsync(
            Guid group_id) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "groupmembers/for_account/{group_id}"
            };
            request.AddUrlSegment("group_id", group_id.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<GroupMember>>(request); 
        }
    }
}
