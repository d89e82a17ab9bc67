/*
 * Wraps the members API paths for a faction: lookup from an account, a paged search, status and
 * type changes, and an export URL. Each async method builds one request and sends it through
 * Sdk.ExecuteAsync. GenerateExportExcel only forms a URL string.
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
    public class MembersEndpoint : EndpointBase
    {
        public MembersEndpoint(TalrolioSDK api) : base(api)
        {
        }

        
        /// <summary>
        /// Both ids fill placeholders in the path, and the reply is read as
        /// ItemResult&lt;Member&gt;.
        /// </summary>
        public Task<ItemResult<Member>> GetMemberFromAccountAsync(
            Guid faction_id,
            Guid account_id) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "members/from_account/{faction_id}/{account_id}"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("account_id", account_id.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<Member>>(request); 
        }
        
        /// <summary>
        /// term has no default and is always sent. only_enabled defaults to true and is added on
        /// every call along with the paging and sorting values.
        /// </summary>
        public Task<ListResult<Member>> FindAsync(
            Guid faction_id,
            string term,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false,
            bool only_enabled = true) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "members/find_by_faction/{faction_id}"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());

            request.AddParameter("term", term);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("only_enabled", only_enabled);

            return this.Sdk.ExecuteAsync<ListResult<Member>>(request); 
        }
        
        public Task<ActionResult> ChangeStatusAsync(
            Guid member_id,
            bool enabled) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "members/{member_id}/status/{enabled}"
            };
            request.AddUrlSegment("member_id", member_id.ToString());
            // bool.ToString gives "True" or "False", so disabling member m posts to
            // members/m/status/False.
            request.AddUrlSegment("enabled", enabled.ToString());

            return this.Sdk.ExecuteAsync<ActionResult>(request); 
        }
        
        public Task<ActionResult> ChangeTypeAsync(
            Guid member_id,
            MemberType member_type) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "members/{member_id}/type/{member_type}"
            };
            request.AddUrlSegment("member_id", member_id.ToString());
            // The enum is sent as its integer, so a MemberType whose value is 1 produces
            // members/{id}/type/1. Renumbering the enum would change what the server receives.
            request.AddUrlSegment("member_type", ((int)member_type).ToString());

            return this.Sdk.ExecuteAsync<ActionResult>(request); 
        }

        /// <summary>
        /// Returns BaseUrl followed by /members/{faction_id}/export_excel without sending a
        /// request. The id here is the faction, not a member.
        /// </summary>
        public string GenerateExportExcel(Guid faction_id) {
            var relativeUrl = $"/members/{faction_id}/export_excel";
            return this.Sdk.BaseUrl + relativeUrl;
        }
    }
}
