using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// The endpoints for seat package dashboards, activity, history and lookups.
    /// </summary>
    public class SeatPackagesEndpoint : EndpointBase
    {
        public SeatPackagesEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Get the seat packages for the governance dashboard
        /// </summary>
        /// <param name="faction_id">The faction to get information for</param>
        public Task<ItemResult<SeatPackageDashboard>> GetDashboardAsync(Guid faction_id, int history_size = 5)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "seatpackages/dashboard/{faction_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            // history_size defaults to 5 and is always sent.
            request.AddParameter("history_size", history_size);
            return Sdk.ExecuteAsync<ItemResult<SeatPackageDashboard>>(request);
        }

        /// <summary>
        /// Gets the list of pending seat packages
        /// </summary>
        /// <param name="faction_id">the faction to gat for</param>
        public Task<ListResult<SeatPackage>> GetPendingAsync(Guid faction_id)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "seatpackages/pending/{faction_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ListResult<SeatPackage>>(request);
        }

        /// <summary>
        /// Gets a faction's activity since last login information
        /// </summary>
        /// <param name="faction_id">the faction to get activity for</param>
        /// <param name="skip">used for pagination:how many documents have been skept from pagination starting order</param>
        /// <param name="take">used for pagination:howmany results to be returned</param>
        public Task<ListResult<DocumentHistory>> GetActivityAsync(Guid faction_id, int skip, int take)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "seatpackages/activity/{faction_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            // skip and take have no defaults here, so each caller sets paging; skip 10 with take
            // 10 gives the second page.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<DocumentHistory>>(request);
        }

        /// <summary>
        /// Gets the faction's history of completed seat packages
        /// </summary>
        /// <param name="faction_id">the faction to get for</param>
        /// <param name="skip">used for pagination:how many documents have been skept from pagination version</param>
        /// <param name="take">used for pagination:howmany results to be returned</param>
        public Task<ListResult<SeatPackage>> GetCompletedAsync(Guid faction_id, int skip, int take)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "seatpackages/completed/{faction_id}" };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<SeatPackage>>(request);
        }

        /// <summary>
        /// Gets the seat packages for the supplied principal
        /// </summary>
        /// <param name="principal_id">the principal to look for</param>
        /// <param name="include_removed">whether or not to include  ones that are aware of packages that have been removed</param>
        /// <param name="skip">used for pagination:how many documents have been skept from pagination start</param>
        /// <param name="take">used for pagination:howmany results to be returned</param>
        public Task<ListResult<SeatPackage>> GetByPrincipalAsync(Guid principal_id, bool include_removed, int skip, int take)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "seatpackages/by_principal/{principal_id}" };
            request.AddUrlSegment("principal_id", principal_id.ToString());
            // include_removed refers to removed packages; the package_term query also filters
            // removed seats separately.
            request.AddParameter("include_removed", include_removed);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<SeatPackage>>(request);
        }

        /// <summary>
        /// Gets the seat packages allocated to the supplied Principal package and Term
        /// </summary>
        /// <param name="package_id"> the term ptocekt</param>
        /// <param name="term_id">the term</param>
        /// <param name="include_removed"> wheter or not to include ones that are aware o packages that have been removed</param>
        /// <param name="include_seat_removed">whether or not to include ones that are aware of seats that have been removed</param>
        /// <param name="skip">used for pagination:how many documents have been skept from pagination starting</param>
        /// <param name="take">used for pagination:howmany results to be returned</param>
        /// <param name="keyword">keyword search term</param>
        /// <param name="order_by">field to order by</param>
        /// <param name="descending">if order descending</param>
        public Task<ListResult<SeatPackage>> GetByPackageTermAsync(Guid package_id, Guid term_id, bool include_removed, bool include_seat_removed, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "seatpackages/by_package_term/{package_id}/{term_id}" };
            request.AddUrlSegment("package_id", package_id.ToString());
            request.AddUrlSegment("term_id", term_id.ToString());
            // The two removal flags act independently, so packages and seats can be filtered each
            // on their own.
            request.AddParameter("include_removed", include_removed);
            request.AddParameter("include_seat_removed", include_seat_removed);
            request.AddParameter("keyword", keyword);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<SeatPackage>>(request);
        }
    }
}
