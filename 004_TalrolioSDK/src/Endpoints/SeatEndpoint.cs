using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Authenticators;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Groups the seat calls; each method builds one RestRequestEx and hands it to
    /// Sdk.ExecuteAsync, so the base address, authentication and error handling all live in the SDK
    /// instance passed to the constructor.
    /// </summary>
    public class SeatEndpoint : EndpointBase
    {
        /// <summary>
        /// The TalrolioSDK instance is passed to the base class and reached through Sdk; every request
        /// from this endpoint runs through that one client.
        /// </summary>
        public SeatEndpoint(TalrolioSDK api) : base(api) {}


        /// <summary>
        /// Seat is a tangible thing that users can buy with coins and use to configure their TalrolioBot.
        ///     Seat also determines the level of service
        /// </summary>
        /// <param name="seat_id">Seat Guid</param>
        public Task<ItemResult<Seat>> GetSeatAsync(Guid seat_id)
        {
            // Each call builds a new request, so no state is shared between calls on the same
            // endpoint.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seats/{seat_id}";
            // The placeholder name must match the "{seat_id}" token in Resource exactly, or the
            // literal token stays in the path. Guid.ToString() gives the hyphenated 36-character
            // form.
            req.AddUrlSegment("seat_id", seat_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Seat>>(req);
        }

        /// <summary>
        /// Gets a paginated list of seats.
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

        /// <param name="term_id">Filter to only get seats that can be bought for this term</param>
        /// <param name="principal_id">Filter to only get seats held by this principal</param>
        /// <param name="seat_type_id">Filter to only get seats of this type</param>
        /// <param name="plan_id_source">Filter to only get seats sourced from fro the specified plan </param>
        /// <param name="principal_redemption_id">Filter to only get seats sourced from this principal Redemption</param>
        /// <param name="removed">Include removed seats</param>
        /// <param name="has_offered_or_distributed">Filter to only get seats that have been 'used', and zero usage</param>
        /// <param name="has_rejected">Filter to only get Seats that have 'rejected' Refunds</param>

        /// <returns></returns>
        public Task<ListResult<Seat>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,

            Guid? term_id = null,
            Guid? principal_id = null,
            Guid? seat_type_id = null,
            Guid? plan_id_source = null,
            Guid? principal_redemption_id = null,

            bool? removed = false,
            bool? has_offered_or_distributed = null,
            bool? has_rejected = null
            )
        {
            // Every filter is added even when it is null or empty, so the query string carries the
            // full set of names on each call; the server decides how a null or empty value is
            // read.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seats";
            // Paging is offset based: skip=20, take=10 asks for rows 21 to 30. Nothing here checks
            // for negative or zero values.
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            // With the default empty order_by the ordering is left to the server, and descending
            // is still sent.
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            // The Guid? filters default to null, so a caller narrows the list only by setting one
            // or more of them.
            req.AddParameter("term_id", term_id);
            req.AddParameter("principal_id", principal_id);
            req.AddParameter("seat_type_id", seat_type_id);
            req.AddParameter("plan_id_source", plan_id_source);
            req.AddParameter("principal_redemption_id", principal_redemption_id);

            // removed defaults to false rather than null, so removed seats are left out unless the
            // caller passes true or null.
            req.AddParameter("removed", removed);
            req.AddParameter("has_offered_or_distributed", has_offered_or_distributed);
            req.AddParameter("has_rejected", has_rejected);

            return Sdk.ExecuteAsync<ListResult<Seat>>(req);
        }


        /// <summary>
        /// Gets a paginated list of seats configured for a particular term
        /// </summary>
        /// <remarks>
        /// This method finds</br>

        /// <para>- paging by skip and take</para>
        /// <para>- ordering by order_by</para>
        /// <para>- searching keyword </para>
        /// </remarks>
        /// <param name="term_id">Term that the seats are configured for.</param>

        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="keyword">Keyword to use in the search</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>

        /// <param name="removed">Include removed seats</param>
        /// <param name="has_offered_or_distributed">Filter to only get seats that have been 'used', and zero usage</param>
        /// <param name="has_rejected">Filter to only get Seats that have 'rejected' Refunds</param>

        /// <returns></returns>
        public Task<ListResult<Seat>> GetSeatByTermAsync(
            Guid term_id,
            int skip = 0,
            int take = 10,
            // kind of order
            string order_by = "",
            bool descending = false,
            string keyword = "",
            bool? removed = false,
            bool? has_offered_or_distributed = null,
            bool? has_rejected = null
            )
        {
            var req = new RestRequestEx(Method.GET);
            // The term id goes in the path here, so unlike Find the term filter cannot be left
            // out.
            req.Resource = "seats/by_term/{term_id}";
            req.AddUrlSegment("term_id", term_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            // Same removed default as Find: false, not null.
            req.AddParameter("removed", removed);
            req.AddParameter("has_offered_or_distributed", has_offered_or_distributed);
            req.AddParameter("has_rejected", has_rejected);

            return Sdk.ExecuteAsync<ListResult<Seat>>(req);
        }


        /// <summary>
        /// Gets a paginated list of seats sold for a particular principal
        /// </summary>
        /// <remarks>
        /// This method finds</br>

        /// <para>- paging by skip and take</para>
        /// <para>- ordering by order_by</para>
        /// <para>- searching keyword </para>
        /// </remarks>
        /// <param name="principal_id">Gets seats that this user has bought</param>

        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="keyword">Keyword to use in the search</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>

        /// <param name="removed">Include removed seats</param>
        /// <param name="has_offered_or_distributed">Filter to only get seats that have been 'used', and zero usage</param>
        /// <param name="has_rejected">Filter to only get Seats that have 'rejected' Refunds</param>

        /// <returns></returns>
        public Task<ListResult<Seat>> GetSeatByPrincipalAsync(
            Guid principal_id,
            int skip = 0,
            int take = 10,
            // kind of order
            string order_by = "",
            bool descending = false,
            string keyword = "",
            bool? removed = false,
            bool? has_offered_or_distributed = null,
            bool? has_rejected = null
            )
        {
            var req = new RestRequestEx(Method.GET);
            // Same query set as GetSeatByTermAsync, with the principal id in the path instead of
            // the term id.
            req.Resource = "seats/by_principal/{principal_id}";
            req.AddUrlSegment("principal_id", principal_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("removed", removed);
            req.AddParameter("has_offered_or_distributed", has_offered_or_distributed);
            req.AddParameter("has_rejected", has_rejected);
            return Sdk.ExecuteAsync<ListResult<Seat>>(req);
        }


        /// <summary>
        /// Gets a paginated list of seats created for a particular seat type
        /// </summary>
        /// <remarks>
        /// This method finds</br>

        /// <para>- paging by skip and take</para>
        /// <para>- ordering by order_by</para>
        /// <para>- searching keyword </para>
        /// </remarks>
        /// <param name="seat_type_id">Guid of the seat type these seats have been sold from</param>

        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="keyword">Keyword to use in the search</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>

        /// <param name="removed">Include removed seats</param>
        /// <param name="has_offered_or_distributed">Filter to only get seats that have been 'used', and zero usage</param>
        /// <param name="has_rejected">Filter to only get Seats that have 'rejected' Refunds</param>

        /// <returns></returns>
        public Task<ListResult<Seat>> GetSeatByTypeAsync(
            Guid seat_type_id,
            int skip = 0,
            int take = 10,
            // kind of order
            string order_by = "",
            bool descending = false,
            string keyword = "",
            bool? removed = false,
            bool? has_offered_or_distributed = null,
            bool? has_rejected = null
            )
        {
            var req = new RestRequestEx(Method.GET);
            // The seat type id goes in the path; the other filters match the by_term call.
            req.Resource = "seats/by_type/{seat_type_id}";
            req.AddUrlSegment("seat_type_id", seat_type_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("removed", removed);
            req.AddParameter("has_offered_or_distributed", has_offered_or_distributed);
            req.AddParameter("has_rejected", has_rejected);
            return Sdk.ExecuteAsync<ListResult<Seat>>(req);
        }


        /// <summary>
        /// Gets a paginated list of seats configured by of a plan
        /// </summary>
        /// <remarks>
        /// This method finds</br>

        /// <para>- paging by skip and take</para>
        /// <para>- ordering by order_by</para>
        /// <para>- searching keyword </para>
        /// </remarks>
        /// <param name="plan_id">guid of the Plan that generates seats</param>

        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="keyword">Keyword to use in the search</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>

        /// <param name="removed">Include removed seats</param>
        /// <param name="has_offered_or_distributed">Filter to only get seats that have been 'used', and zero usage</param>
        /// <param name="has_rejected">Filter to only get Seats that have 'rejected' Refunds</param>

        /// <returns></returns>
        public Task<ListResult<Seat>> GetSeatByPlanAsync(
            Guid plan_id,
            int skip = 0,
            int take = 10,
            // kind of order
            string order_by = "",
            bool descending = false,
            string keyword = "",
            bool? removed = false,
            bool? has_offered_or_distributed = null,
            bool? has_rejected = null
            )
        {
            var req = new RestRequestEx(Method.GET);
            // The path segment is named plan_id, while Find sends the same kind of filter as
            // plan_id_source.
            req.Resource = "seats/by_plan/{plan_id}";
            req.AddUrlSegment("plan_id", plan_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("removed", removed);
            req.AddParameter("has_offered_or_distributed", has_offered_or_distributed);
            req.AddParameter("has_rejected", has_rejected);
            return Sdk.ExecuteAsync<ListResult<Seat>>(req);
        }


        /// <summary>
        /// Gets a paginated list of seats boguht with a particular principal Redemption
        /// </summary>
        /// <remarks>
        /// This method finds</br>

        /// <para>- paging by skip and take</para>
        /// <para>- ordering by order_by</para>
        /// <para>- searching keyword </para>
        /// </remarks>
        /// <param name="principal_redemption_id">Guid of principal Redemption these seats have been bought with</param>

        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="keyword">Keyword to use in the search</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>

        /// <param name="removed">Include removed seats</param>
        /// <param name="has_offered_or_distributed">Filter to only get seats that have been 'used', and zero usage</param>
        /// <param name="has_rejected">Filter to only get Seats that have 'rejected' Refunds</param>

        /// <returns></returns>
        public Task<ListResult<Seat>> GetSeatByPrincipalRedemptionAsync(
            Guid principal_redemption_id,
            int skip = 0,
            int take = 10,
            // kind of order
            string order_by = "",
            bool descending = false,
            string keyword = "",
            bool? removed = false,
            bool? has_offered_or_distributed = null,
            bool? has_rejected = null
            )
        {
            var req = new RestRequestEx(Method.GET);
            // The path segment is "by_principalredemption", written as one word.
            req.Resource = "seats/by_principalredemption/{principal_redemption_id}";
            req.AddUrlSegment("principal_redemption_id", principal_redemption_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("removed", removed);
            req.AddParameter("has_offered_or_distributed", has_offered_or_distributed);
            req.AddParameter("has_rejected", has_rejected);
            return Sdk.ExecuteAsync<ListResult<Seat>>(req);
        }


        /// <summary>
        /// Creates a new seat.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// 
        /// Seats are created automatically when <see cref="v2.Catalogue.Models.SeatType" /> or <see cref="v2.Catalogue.Models.PlanComponent"/>
        /// are created. <br />
        /// <br />
        /// Principal Seats will be created automically when they buy
        /// </remarks>
        public Task<ItemResult<Seat>> CreateSeatAsync(Seat seat)
        {
            // POST to the collection creates the seat; the whole Seat object is sent as the JSON
            // body.
            var req = new RestRequestEx(Method.POST);
            req.Resource = "seats";
            req.AddJsonBody(seat);

            return Sdk.ExecuteAsync<ItemResult<Seat>>(req);
        }


        /// <summary>
        /// Updates the specified seat.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// 
        /// Seats are created automatically when <see cref="v2.Catalogue.Models.SeatType" /> or <see cref="v2.Catalogue.Models.PlanComponent"/>
        /// are created. <br />
        /// <br />
        /// Principal Seats will be created automically when they buy
        /// </remarks>
        public Task<ItemResult<Seat>> UpdateSeatAsync(Guid seat_id, Seat seat)
        {
            // PUT sends the whole Seat as the body, and the id in the path picks the record to
            // replace. Both must refer to the same seat.
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "seats/{seat_id}";
            req.AddUrlSegment("seat_id", seat_id.ToString());
            req.AddJsonBody(seat);

            return Sdk.ExecuteAsync<ItemResult<Seat>>(req);
        }


        /// <summary>
        /// Deletes the specified seat.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// 
        /// Seats are created automatically when <see cref="v2.Catalogue.Models.SeatType" /> or <see cref="v2.Catalogue.Models.PlanComponent"/>
        /// are created. <br />
        /// <br />
        /// Principal Seats will be created automically when they buy
        /// </remarks>
        public Task<ActionResult> DeleteSeatAsync(Guid seat_id)
        {
            // The DELETE result is an ActionResult with no Seat payload.
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "seats/{seat_id}";
            req.AddUrlSegment("seat_id", seat_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
