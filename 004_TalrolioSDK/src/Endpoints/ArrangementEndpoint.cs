/*
 * Maps the arrangement routes to async calls: fetching, creating, updating and deleting one
 * arrangement, plus several list queries. Every method builds a RestRequestEx, fills Guid path
 * placeholders with AddUrlSegment, attaches paging, sorting and keyword values or a JSON body, and
 * returns the task from Sdk.ExecuteAsync. The list lookups come in two shapes. Find sends all of
 * its filters as optional query values against the bare arrangements route. The By methods each
 * put a single required Guid into the path instead. Reading, updating and deleting one arrangement
 * share arrangements/{arrangement_id} and differ only in verb.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Utility;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// The By methods take keyword last and default it to empty, matching the defaults of Find. A
    /// paging call such as GetArrangementByPlanAsync(id, 10, 10) sends skip 10, take 10, an empty
    /// order_by, descending false and an empty keyword. GetArrangementByPlanActualAsync and
    /// GetArrangementBySeatSourceAsync take plan_id and seat_id but target by_planactual and
    /// by_seatsource. These correspond to Find's plan_id_actual and seat_id_source filters rather
    /// than to the plain plan lookup. Find's five Guid filters default to null, so a caller sets
    /// only the ones it needs.
    /// </summary>
    public class ArrangementEndpoint : EndpointBase
    {

        /// <summary>
        /// The api goes to EndpointBase and is not stored here. All requests travel through the
        /// inherited Sdk member, so this class only decides verb, route and payload.
        /// </summary>
        public ArrangementEndpoint(TalrolioSDK api) : base(api) { }


        /// <summary>
        /// Get one <see cref="Arrangement"/> by arrangement_id
        /// </summary>
        public Task<ItemResult<Arrangement>> GetArrangementAsync(Guid arrangement_id) =>
            Sdk.ExecuteAsync<ItemResult<Arrangement>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangements/{arrangement_id}",
                }
                .AddUrlSegment("arrangement_id", arrangement_id.ToString()));
             

        /// <summary>
        /// Get <see cref="Arrangement"/> objects by filter
        /// </summary>
        public Task<ListResult<Arrangement>> Find(
            int skip = 0, 
            int take = 10, 
            string keyword = "", 
            string order_by ="",
            bool descending = false, 
            Guid? faction_id = null,
            Guid? plan_id_offer = null,
            Guid? plan_id_actual = null,
            Guid? principal_id = null,
            Guid? seat_id_source = null) =>
            Sdk.ExecuteAsync<ListResult<Arrangement>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangements"
                }
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword)
                .AddParameter("faction_id", faction_id)
                .AddParameter("plan_id_offer", plan_id_offer)
                .AddParameter("plan_id_actual", plan_id_actual)
                .AddParameter("principal_id", principal_id)
                .AddParameter("seat_id_source", seat_id_source));
             

        /// <summary>
        /// Get <see cref="Arrangement"/> objects by faction
        /// </summary>
        public Task<ListResult<Arrangement>> GetArrangementByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "") =>
            Sdk.ExecuteAsync<ListResult<Arrangement>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangements/by_faction/{faction_id}",
                }
                .AddUrlSegment("faction_id", faction_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword));


        /// <summary>
        /// Get <see cref="Arrangement"/> objects by plan
        /// </summary>
        public Task<ListResult<Arrangement>> GetArrangementByPlanAsync(Guid plan_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "") =>
            Sdk.ExecuteAsync<ListResult<Arrangement>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangements/by_plan/{plan_id}",
                }
                .AddUrlSegment("plan_id", plan_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword));


        /// <summary>
        /// Get <see cref="Arrangement"/> objects by plan_actual
        /// </summary>
        public Task<ListResult<Arrangement>> GetArrangementByPlanActualAsync(Guid plan_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "") =>
            Sdk.ExecuteAsync<ListResult<Arrangement>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangements/by_planactual/{plan_id}",
                }
                .AddUrlSegment("plan_id", plan_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword));


        /// <summary>
        /// Get <see cref="Arrangement"/> objects by principal
        /// </summary>
        public Task<ListResult<Arrangement>> GetArrangementByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "") =>
            Sdk.ExecuteAsync<ListResult<Arrangement>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangements/by_principal/{principal_id}",
                }
                .AddUrlSegment("principal_id", principal_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword));


        /// <summary>
        /// Get <see cref="Arrangement"/> objects by seat_id_source
        /// </summary>
        public Task<ListResult<Arrangement>> GetArrangementBySeatSourceAsync(Guid seat_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "") =>
            Sdk.ExecuteAsync<ListResult<Arrangement>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangements/by_seatsource/{seat_id}",
                }
                .AddUrlSegment("seat_id", seat_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword));


        /// <summary>
        /// Create <see cref="Arrangement"/> 
        /// </summary>
        public Task<ItemResult<Arrangement>> CreateArrangementAsync(Arrangement arrangement) =>
            Sdk.ExecuteAsync<ItemResult<Arrangement>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "arrangements",
                }
                .AddJsonBody(arrangement));


        /// <summary>
        /// Update <see cref="Arrangement"/> 
        /// </summary>
        public Task<ItemResult<Arrangement>> UpdateArrangementAsync(Guid arrangement_id, Arrangement arrangement) =>
            Sdk.ExecuteAsync<ItemResult<Arrangement>>(
                new RestRequestEx(RestSharp.Method.PUT)
                {
                    Resource = "arrangements/{arrangement_id}",
                }
                .AddUrlSegment("arrangement_id", arrangement_id.ToString())
                .AddJsonBody(arrangement));


        /// <summary>
        /// Delete <see cref="Arrangement"/> 
        /// </summary>
        public Task<ActionResult> DeleteArrangementAsync(Guid arrangement_id) =>
            Sdk.ExecuteAsync<ActionResult>(
                new RestRequestEx(RestSharp.Method.DELETE)
                {
                    Resource = "arrangements/{arrangement_id}",
                }
                .AddUrlSegment("arrangement_id", arrangement_id.ToString()));

    }

}
