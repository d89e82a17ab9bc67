/*
 * Wraps the arrangementreconciles routes for single-record access and four list lookups. Each
 * method builds a fresh RestRequestEx and places a Guid into the resource template with
 * AddUrlSegment. It adds skip, take, order_by and descending for lists or a JSON body for writes,
 * and passes the request to Sdk.ExecuteAsync. Get, update and delete all target
 * arrangementreconciles/{arrangement_reconcile_id} and differ only by GET, PUT or DELETE, while
 * create posts to the collection route. The weekly and monthly summaries under the same route
 * prefix are in ArrangementReconcilesEndpoint, not in this class.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Utility;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Unlike ArrangementEndpoint, the list lookups here take no keyword. They page with skip and
    /// take, which default to 0 and 10, and sort by order_by with descending false. Each lookup
    /// picks its collection by route (by_arrangement, by_plan, by_factionreport or by_faction),
    /// with the matching Guid substituted into the path as its hyphenated string. For example,
    /// GetArrangementReconcileByFactionReportAsync(id, 50, 25, "created", true) sends skip 50, take
    /// 25, order_by created and descending true.
    /// </summary>
    public class ArrangementReconcileEndpoint : EndpointBase
    {

        /// <summary>
        /// The api goes to EndpointBase and is not kept here. Every request is sent through the
        /// inherited Sdk member.
        /// </summary>
        public ArrangementReconcileEndpoint(TalrolioSDK api) : base(api) { }


        /// <summary>
        /// Get one <see cref="ArrangementReconcile"/> by arrangement_reconcile_id
        /// </summary>
        public Task<ItemResult<ArrangementReconcile>> GetArrangementReconcileAsync(Guid arrangement_reconcile_id) =>
            Sdk.ExecuteAsync<ItemResult<ArrangementReconcile>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangementreconciles/{arrangement_reconcile_id}",
                }
                .AddUrlSegment("arrangement_reconcile_id", arrangement_reconcile_id.ToString()));
             

     
     
        /// <summary>
        /// Get <see cref="ArrangementReconcile"/> objects by arrangement
        /// </summary>
        public Task<ListResult<ArrangementReconcile>> GetArrangementReconcileByArrangementAsync(Guid arrangement_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) =>
            Sdk.ExecuteAsync<ListResult<ArrangementReconcile>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangementreconciles/by_arrangement/{arrangement_id}",
                }
            /*params*/
                .AddUrlSegment("arrangement_id", arrangement_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                );
        
                
        /// <summary>
        /// Get <see cref="ArrangementReconcile"/> objects by plan
        /// </summary>
        public Task<ListResult<ArrangementReconcile>> GetArrangementReconcileByPlanAsync(Guid plan_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) =>
            Sdk.ExecuteAsync<ListResult<ArrangementReconcile>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangementreconciles/by_plan/{plan_id}",
                }
            /*params*/
                .AddUrlSegment("plan_id", plan_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                );
        
                
        /// <summary>
        /// Get <see cref="ArrangementReconcile"/> objects by faction_report
        /// </summary>
        public Task<ListResult<ArrangementReconcile>> GetArrangementReconcileByFactionReportAsync(Guid faction_report_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) =>
            Sdk.ExecuteAsync<ListResult<ArrangementReconcile>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangementreconciles/by_factionreport/{faction_report_id}",
                }
            /*params*/
                .AddUrlSegment("faction_report_id", faction_report_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                );
        
                
        /// <summary>
        /// Get <see cref="ArrangementReconcile"/> objects by faction
        /// </summary>
        public Task<ListResult<ArrangementReconcile>> GetArrangementReconcileByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) =>
            Sdk.ExecuteAsync<ListResult<ArrangementReconcile>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "arrangementreconciles/by_faction/{faction_id}",
                }
            /*params*/
                .AddUrlSegment("faction_id", faction_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                );


        /// <summary>
        /// Create <see cref="ArrangementReconcile"/> 
        /// </summary>
        public Task<ItemResult<ArrangementReconcile>> CreateArrangementReconcileAsync(ArrangementReconcile arrangementreconcile) =>
            Sdk.ExecuteAsync<ItemResult<ArrangementReconcile>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "arrangementreconciles",
                }
                .AddJsonBody(arrangementreconcile));


        /// <summary>
        /// Update <see cref="ArrangementReconcile"/> 
        /// </summary>
        public Task<ItemResult<ArrangementReconcile>> UpdateArrangementReconcileAsync(Guid arrangement_reconcile_id, ArrangementReconcile arrangementreconcile) =>
            Sdk.ExecuteAsync<ItemResult<ArrangementReconcile>>(
                new RestRequestEx(RestSharp.Method.PUT)
                {
                    Resource = "arrangementreconciles/{arrangement_reconcile_id}",
                }
                .AddUrlSegment("arrangement_reconcile_id", arrangement_reconcile_id.ToString())
                .AddJsonBody(arrangementreconcile));


        /// <summary>
        /// Delete <see cref="ArrangementReconcile"/> 
        /// </summary>
        public Task<ActionResult> DeleteArrangementReconcileAsync(Guid arrangement_reconcile_id) =>
            Sdk.ExecuteAsync<ActionResult>(
                new RestRequestEx(RestSharp.Method.DELETE)
                {
                    Resource = "arrangementreconciles/{arrangement_reconcile_id}",
                }
                .AddUrlSegment("arrangement_reconcile_id", arrangement_reconcile_id.ToString()));
    }
}
