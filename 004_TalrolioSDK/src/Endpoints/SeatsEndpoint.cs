using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// The endpoints for seat lists, the dashboard and removal, all scoped by faction or principal.
    /// </summary>
    public class SeatsEndpoint : EndpointBase
    {
        public SeatsEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Gets the seat dashboard for governance
        /// </summary>
        /// <param name="faction_id">faction from which to query</param>
        public Task<ItemResult<SeatDashboard>> GetDashboardAsync(Guid faction_id)
        {
            // The dashboard is one item per faction, not a paged list.
            var request = new RestRequestEx(Method.GET) { Resource = "seats/dashboard/{faction_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SeatDashboard>>(request);
        }

        /// <summary>
        /// Gets a list of seats for the authenticated manager
        /// </summary>
        /// <param name="faction_id"><see cref= "Faction" /> token</param>
        /// <param name="skip">number of records to skip for paging</param>
        /// <param name="take">number  of records to take for paigng</param>
        /// <param name="keyword">keyword search term</param>
        /// <param name="order_by">field to order by</param>
        /// <param name="descending">if order descending</param>
        /// <param name="term_id"><see cref= "Term" /> token</param>
        /// <param name="principal_id">if it is in case of a <see cref= "Principal" />, if not do not enter value</param>
        /// <param name="seat_type_id"><see cref= "SeatType" /> token</param>
        /// <param name="plan_id_source"><see cref= "Plan" /> token</param>
        /// <param name="principal_redemption_id"><see cref= "Principal" /> who has redemeed the invitation code</param>
        /// <param name="removed">whether or not to include removed seats</param>
        /// <param name="has_offered_or_distributed">whether or not to include seats that are offered or distributed</param>
        /// <param name="has_rejected">whether or not to include seats that are rejected</param>
        public Task<ListResult<Seat>> FindManager(Guid faction_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? term_id = null, Guid? principal_id = null, Guid? seat_type_id = null, Guid? plan_id_source = null, Guid? principal_redemption_id = null, bool? removed = false, bool? has_offered_or_distributed = null, bool? has_rejected = null)
        {
            // Every filter is sent on each call, even when it is null or empty.
            var request = new RestRequestEx(Method.GET) { Resource = "seats/{faction_id}/manager" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Nullable filters are added even when null, so how a null is encoded depends on
            // RestSharp's AddParameter.
            request.AddParameter("term_id", term_id);
            request.AddParameter("principal_id", principal_id);
            request.AddParameter("seat_type_id", seat_type_id);
            request.AddParameter("plan_id_source", plan_id_source);
            request.AddParameter("principal_redemption_id", principal_redemption_id);
            // removed defaults to false rather than null, unlike the other bool? filters, so
            // removed seats are left out unless asked for.
            request.AddParameter("removed", removed);
            request.AddParameter("has_offered_or_distributed", has_offered_or_distributed);
            request.AddParameter("has_rejected", has_rejected);
            return Sdk.ExecuteAsync<ListResult<Seat>>(request);
        }

        /// <summary>
        /// Gets a list of seats for a member account (Member Dashboard)
        /// </summary>
        /// <param name="faction_id"><see cref= "Faction" /> token</param>
        /// <param name="term_id"><see cref= "Term" /> token</param>
        /// <param name="skip">number of records to skip for paging</param>
        /// <param name="take">number  of records to take for paigng</param>
        /// <param name="keyword">keyword search term</param>
        /// <param name="order_by">field to order by</param>
        /// <param name="descending">if order descending</param>
        public Task<ListResult<Seat>> FindMember(Guid faction_id, Guid term_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            // term_id is required here, unlike the manager search.
            var request = new RestRequestEx(Method.GET) { Resource = "seats/{faction_id}/member" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // term_id is a query parameter here, not a path segment, so the template has no
            // placeholder for it.
            request.AddParameter("term_id", term_id);
            return Sdk.ExecuteAsync<ListResult<Seat>>(request);
        }


        /// <summary>
        /// Removes a seat from principal
        /// </summary>
        /// <param name="seat_id">seat to remove</param>
        public Task<ActionResult> RemoveSeatAsync(Guid seat_id)
        {
            // The seat is removed by its own id; the principal holding it is not named.
            var request = new RestRequestEx(Method.POST) { Resource = "seats/{seat_id}/remove" };
            request.AddUrlSegment("seat_id", seat_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Gets a list of seats for a principal that is also a managed members
        /// </summary>
        /// <param name="principal_id">the principal</param>
        /// <param name="include_removed">whether or not it includes removed seats</param>
        public Task<ListResult<Seat>> GetSeatForPrincipalAsync(Guid principal_id, bool include_removed)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "seats/for_principal/{principal_id}" };
            request.AddUrlSegment("principal_id", principal_id.ToString());
            // include_removed has no default, so callers must choose explicitly.
            request.AddParameter("include_removed", include_removed);
            return Sdk.ExecuteAsync<ListResult<Seat>>(request);
        }

        /// <summary>
        /// Builds the url of the seats excel export
        /// </summary>
        /// <param name="faction_id"> the id of the faction</param>
        /// <param name="term_id"> the term id</param>
        public string GenerateExportExcel(Guid faction_id, Guid term_id)
        {
            // Both ids go in the path in order, faction then term, with no query string.
            return Sdk.BaseUrl + $"/seats/{faction_id}/{term_id}/export_excel";
        }
    }
}
