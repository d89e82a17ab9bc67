#pragma warning disable CS0108, CS1573, CS1591

using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using CancellationToken = System.Threading.CancellationToken;

namespace Talrolio.SDK.Endpoints
{
    // Generated from: TermEndpoints.cs
    public class TermsEndpoint : EndpointBase
    {
        /// <summary>
        /// Every request built in this class runs through the TalrolioSDK passed here, which supplies
        /// the base URL and executes the call.
        /// </summary>
        public TermsEndpoint(TalrolioSDK api) : base(api) { }
    
        /// <summary>
        /// The unrestricted find reader returns Term records in a faction.
        /// </summary>
        /// <param name="faction_id">Faction ID to include</param>
        /// <param name="disabled">Filter to (draft) disabled seats</param>
        /// <param name="keyword">Keyword to search</param>
        /// <param name="skip">Records to skip</param>
        /// <param name="take">Records to return</param>
        /// <param name="order_by">Ordering field(advanced)</param>
        /// <param name="descending">Descending flag(advanced)</param>
        public Task<ListResult<Term>> FindByFactionAsync(Guid faction_id, bool disabled, string keyword = "", int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            // The {faction_id} token is filled by the AddUrlSegment call of the same name below,
            // so the two names must stay identical.
            request.Resource = "terms/by_faction/{faction_id}/find";
            
            // Guid.ToString() gives the default hyphenated 36-character form, which is what goes
            // into the path.
            request.AddUrlSegment("faction_id", faction_id.ToString());
            
            // disabled has no default and is always sent, so the filter reaches the service even
            // when false.
            request.AddParameter("disabled", disabled);
            request.AddParameter("keyword", keyword);
            // Paging defaults ask for the first ten records; skip 20 with take 10 asks for records
            // 21 to 30.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // Empty order_by and descending false are still added to the query, not left out.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Term>>(request);
        }
    
        /// <summary>
        /// The restricted reader for terms assumes the caller is a manager or principal.
        /// </summary>
        /// <param name="faction_id">Faction ID</param>
        /// <param name="keyword">Keyword filter</param>
        public Task<ListResult<Term>> GetForStaffAsync(Guid faction_id, string keyword = "")
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            // This reader has no paging parameters, so the reply size is whatever the service
            // returns for the staff view.
            request.Resource = "terms/by_faction/{faction_id}/staff";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Term>>(request);
        }
    
        /// <summary>
        /// The reader returns all all terms that are active.
        /// </summary>
        /// <param name="faction_id">Faction ID</param>
        /// <param name="skip">Records to skip</param>
        /// <param name="take">Records to return</param>
        /// <param name="order_by">Ordering field(advanced)</param>
        /// <param name="descending">Descending flag(advanced)</param>
        public Task<ListResult<Term>> GetActiveTermByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            // This route is by_faction_active, a sibling of by_faction rather than a path beneath
            // it.
            request.Resource = "terms/by_faction_active/{faction_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Term>>(request);
        }
    
        /// <summary>
        /// Reassign seats to new active terms.
        /// 
        /// The switch occurs at the end of the calendar day, based on effective_utc. Given the nature of the
        /// rest of the system, no immediate upgrades are possible. If a seat has not been registered with a term,
        /// it will be immediately assigned to the referenced term (subject to available capacity).
        /// </summary>
        /// <param name="faction_id">Faction to modify terms in.</param>
        /// <param name="input">Reassignment inputs.</param>
        public Task<ActionResult> DistributeSeatsAsync(Guid faction_id, DistributeSeatsInput input)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            // The route is terms/{faction_id}/distribute, not under by_faction, and the whole
            // input travels as a JSON body.
            request.Resource = "terms/{faction_id}/distribute";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    
        /// <summary>
        /// Returns the URL of the Excel roster export for a faction.
        /// </summary>
        /// <param name="faction_id">Faction ID</param>
        public string GenerateRosterExportExcel(Guid faction_id)
        {
            // This only builds a string; no request is sent and no credentials are attached. The
            // path starts with a slash, so BaseUrl "/api" gives
            // "/api/terms/{id}/roster_export_excel".
            string path = "/terms/" + faction_id.ToString() + "/roster_export_excel";
            return Sdk.BaseUrl + path;
        }
    
    }
}
