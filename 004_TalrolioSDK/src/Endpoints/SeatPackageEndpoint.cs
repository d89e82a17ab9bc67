using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Authenticators;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Seat package calls. These list methods take include_removed instead of the seat list's
    /// removed.
    /// </summary>
    public class SeatPackageEndpoint : EndpointBase
    {
        public SeatPackageEndpoint(TalrolioSDK api) : base(api) {}
        #region SeatPackages


        /// <summary>
        /// Seat Package instances as they are sold through processing of transactions.
        /// </summary>
        /// <param name="seat_package_id">Gets a particular seatpackage</param>
        public Task<ItemResult<SeatPackage>> GetSeatPackageAsync(Guid seat_package_id)
        {
            // The token name must match "{seat_package_id}" in Resource.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatpackages/{seat_package_id}";
            req.AddUrlSegment("seat_package_id", seat_package_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SeatPackage>>(req);
        }


        /// <summary>
        /// Gets a paginated list of SeatPackages.
        /// </summary>
        /// <remarks>
        /// This method finds</br>

        /// <para>- paging by skip and take</para>
        /// <para>- ordering by order_by</para>
        /// <para>- searching keyword </para>
        /// </remarks>

        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="keyword">Keyword to use in the search</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>

        /// <param name="term_package_id">Filter to only get packages for this term package</param>
        /// <param name="seat_id">Filter to only get packages made with this seat</param>

        /// <returns></returns>
        public Task<ListResult<SeatPackage>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,

            Guid? term_package_id = null,
            Guid? seat_id = null
            )
        {
            // The two Guid? filters are sent even when they are null; there is no removed filter
            // on this route.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatpackages";
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("term_package_id", term_package_id);
            req.AddParameter("seat_id", seat_id);

            return Sdk.ExecuteAsync<ListResult<SeatPackage>>(req);
        }


        /// <summary>
        /// Gets a paginated list of SeatPackages for this term package
        /// </summary>
        /// <remarks>
        /// This method finds</br>

        /// <para>- paging by skip and take</para>
        /// <para>- ordering by order_by</para>
        /// <para>- searching keyword </para>
        /// </remarks>
        /// <param name="term_package_id">Guid of term package</param>

        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="keyword">Keyword to use in the search</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>
        /// <param name="include_removed">Include removed packages</param>

        /// <returns></returns>
        public Task<ListResult<SeatPackage>> GetSeatPackageByTermPackageAsync(
            Guid term_package_id,
            bool include_removed,
            int skip = 0,
            int take = 10,
            // kind of order
            string order_by = "",
            bool descending = false,
            string keyword = ""
            )
        {
            // include_removed is a required bool with no default, so every caller states it, and
            // it is always sent.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatpackages/by_termpackage/{term_package_id}";
            req.AddUrlSegment("term_package_id", term_package_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("include_removed", include_removed);
            return Sdk.ExecuteAsync<ListResult<SeatPackage>>(req);
        }


        /// <summary>
        /// Gets a paginated list of SeatPackages for this seat
        /// </summary>
        /// <remarks>
        /// This method finds</br>

        /// <para>- paging by skip and take</para>
        /// <para>- ordering by order_by</para>
        /// <para>- searching keyword </para>
        /// </remarks>
        /// <param name="seat_id">Get packages made with this seat</param>

        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="keyword">Keyword to use in the search</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>
        /// <param name="include_removed">Include removed packages</param>

        /// <returns></returns>
        public Task<ListResult<SeatPackage>> GetSeatPackageBySeatAsync(
            Guid seat_id,
            bool include_removed,
            int skip = 0,
            int take = 10,
            // kind of order
            string order_by = "",
            bool descending = false,
            string keyword = ""
            )
        {
            // Same query set as the term package call, keyed by seat id.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatpackages/by_seat/{seat_id}";
            req.AddUrlSegment("seat_id", seat_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("include_removed", include_removed);
            return Sdk.ExecuteAsync<ListResult<SeatPackage>>(req);
        }


        /// <summary>
        /// Creates a new SeatPackage.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// </remarks>
        public Task<ItemResult<SeatPackage>> CreateSeatPackageAsync(SeatPackage seatpackage)
        {
            // The SeatPackage is sent whole as the POST body.
            var req = new RestRequestEx(Method.POST);
            req.Resource = "seatpackages";
            req.AddJsonBody(seatpackage);

            return Sdk.ExecuteAsync<ItemResult<SeatPackage>>(req);
        }


        /// <summary>
        /// Updates the specified SeatPackage.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// </remarks>
        public Task<ItemResult<SeatPackage>> UpdateSeatPackageAsync(
            Guid seat_package_id,
            SeatPackage seatpackage
            )
        {
            // The id in the path picks the target, and the body replaces its content.
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "seatpackages/{seat_package_id}";
            req.AddUrlSegment("seat_package_id", seat_package_id.ToString());
            req.AddJsonBody(seatpackage);

            return Sdk.ExecuteAsync<ItemResult<SeatPackage>>(req);
        }


        /// <summary>
        /// Deletes the specified SeatPackage.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// </remarks>
        public Task<ActionResult> DeleteSeatPackageAsync(Guid seat_package_id)
        {
            // Deletes by id only; no body is sent.
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "seatpackages/{seat_package_id}";
            req.AddUrlSegment("seat_package_id", seat_package_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }

        #endregion
    }
}
