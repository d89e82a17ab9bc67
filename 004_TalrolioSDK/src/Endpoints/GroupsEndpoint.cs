/*
 * Reads group data for a faction and builds a group export URL. GetPublicForFaction pages through
 * a GET query, and GetActivity posts a GroupActivityInput and reads results typed with both the
 * item type and the input type. GenerateExportExcel only joins Sdk.BaseUrl with a path.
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
    public class GroupsEndpoint : EndpointBase
    {
        public GroupsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        
        public Task<ListResult<Group>> GetPublicForFaction(
            Guid faction_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "groups/for_faction/{faction_id}/public"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return this.Sdk.ExecuteAsync<ListResult<Group>>(request); 
        }
        
        /// <summary>
        /// The result wrapper takes the input type as well as GroupActivityInfo, unlike the
        /// single-type ListResult used in the other methods.
        /// </summary>
        public Task<ListResult<GroupActivityInfo, GroupActivityInput>> GetActivity(
            Guid faction_id,
            GroupActivityInput input) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "groups/activity/{faction_id}"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);

            return this.Sdk.ExecuteAsync<ListResult<GroupActivityInfo, GroupActivityInput>>(request); 
        }

        /// <summary>
        /// Sends nothing and points at the groupmembers path, not a groups path. Group g gives
        /// BaseUrl + "/groupmembers/g/export_excel".
        /// </summary>
        public string GenerateExportExcel(Guid group_id) {
            var relativeUrl = $"/groupmembers/{group_id}/export_excel";
            return this.Sdk.BaseUrl + relativeUrl;
        }
    }
}
