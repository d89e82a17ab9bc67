/*
 * Reads and dismisses the signed-in account's alerts through three async calls, each building a
 * RestRequestEx and passing it to Sdk.ExecuteAsync. The two lookups send the same query set (skip,
 * take, order_by, descending, keyword, dismissed and level). The faction form differs only in
 * putting the faction Guid into the path. Dismissal is a POST with the faction Guid in the path
 * and no body, answered with an ActionResult.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Utility;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// In both lookups dismissed defaults to true rather than null, so a call that leaves it out
    /// still sends dismissed true. level defaults to null. For example, FindForAccount() with no
    /// arguments sends skip 0, take 10, an empty keyword and order_by, descending false and
    /// dismissed true.
    /// </summary>
    public class AlertsEndpoint : EndpointBase
    {

        /// <summary>
        /// The api goes to EndpointBase and is not stored here. Every request is sent through the
        /// inherited Sdk member.
        /// </summary>
        public AlertsEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Retrieve all current authenticated account's alerts ordered by created timestamp
        /// </summary>
        public Task<ListResult<Alert>> FindForAccount(
            int skip = 0, 
            int take = 10, 
            string keyword = "", 
            string order_by ="",
            bool descending = false,
            bool? dismissed = true,
            AlertLevel? level = null) =>
            Sdk.ExecuteAsync<ListResult<Alert>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "alerts/for_account",
                }
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword)
                .AddParameter("dismissed", dismissed)
                .AddParameter("level", level));


        /// <summary>
        /// Retrieve all current authenticated account's alerts for one faction, ordered by created timestamp
        /// </summary>
        public Task<ListResult<Alert>> FindForAccountFaction(Guid faction_id,
            int skip = 0, 
            int take = 10, 
            string keyword = "", 
            string order_by ="",
            bool descending = false, 
            bool? dismissed = true,
            AlertLevel? level = null) =>
            Sdk.ExecuteAsync<ListResult<Alert>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "alerts/for_account_faction/{faction_id}",
                }
            /*params*/
                .AddUrlSegment("faction_id", faction_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword)
                .AddParameter("dismissed", dismissed)
                .AddParameter("level", level));


        /// <summary>
        /// Dismiss all authenticated account's alerts for one faction
        /// </summary>
        public Task<ActionResult> DismissAllForFactionAsync(Guid faction_id) =>
            Sdk.ExecuteAsync<ActionResult>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "alerts/dismiss_for_faction/{faction_id}",
                }
                .AddUrlSegment("faction_id", faction_id.ToString()));

    }

}
