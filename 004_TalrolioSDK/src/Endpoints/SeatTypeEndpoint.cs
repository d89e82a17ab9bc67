using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Authenticators;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Seat type calls. The list calls take is_archived rather than removed, and no keyword.
    /// </summary>
    public class SeatTypeEndpoint : EndpointBase
    {
        public SeatTypeEndpoint(TalrolioSDK api) : base(api) {}


        /// <summary>
        /// Gets a SeatType by id.
        /// </summary>
        public Task<ItemResult<SeatType>> GetSeatTypeAsync(Guid seat_type_id)
        {
            // The token name must match "{seat_type_id}" in Resource.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seattypes/{seat_type_id}";
            req.AddUrlSegment("seat_type_id", seat_type_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SeatType>>(req);
        }


        /// <summary>
        /// Gets a paginated list of seat types for a particular faction
        /// </summary>

        /// <param name="faction_id">Get seat types only for this faction</param>

        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>

        /// <param name="is_archived">Filter only get seattypes thats been archived</param>

        /// <returns></returns>
        public Task<ListResult<SeatType>> GetSeatTypeByFactionAsync(
            Guid faction_id,
            int skip = 0,
            int take = 10,
            // kind of order
            string order_by = "",
            bool descending = false,
            bool? is_archived = false
            )
        {
            // is_archived defaults to false, not null, so a default call sends is_archived=false;
            // the server decides what that includes.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seattypes/by_faction/{faction_id}";
            req.AddUrlSegment("faction_id", faction_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            // Sent even when null, so the name always appears in the query.
            req.AddParameter("is_archived", is_archived);
            return Sdk.ExecuteAsync<ListResult<SeatType>>(req);
        }


        /// <summary>
        /// Gets a paginated list of seat types for a particular target term
        /// </summary>

        /// <param name="term_id">Get seat types only for this term</param>

        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>

        /// <param name="is_archived">Filter only get seattypes thats been archived</param>

        /// <returns></returns>
        public Task<ListResult<SeatType>> GetSeatTypeByTargetTermAsync(
            Guid term_id,
            int skip = 0,
            int take = 10,
            // kind of order
            string order_by = "",
            bool descending = false,
            bool? is_archived = false
            )
        {
            // The path says "targetterm", but the placeholder and argument are named term_id.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seattypes/by_targetterm/{term_id}";
            req.AddUrlSegment("term_id", term_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("is_archived", is_archived);
            return Sdk.ExecuteAsync<ListResult<SeatType>>(req);
        }


        /// <summary>
        /// Creates a new seat type.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// </remarks>
        public Task<ItemResult<SeatType>> CreateSeatTypeAsync(SeatType seattype)
        {
            // The SeatType is sent whole as the POST body.
            var req = new RestRequestEx(Method.POST);
            req.Resource = "seattypes";
            req.AddJsonBody(seattype);

            return Sdk.ExecuteAsync<ItemResult<SeatType>>(req);
        }


        /// <summary>
        /// Updates the specified seat type.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// </remarks>
        public Task<ItemResult<SeatType>> UpdateSeatTypeAsync(Guid seat_type_id, SeatType seattype)
        {
            // The id in the path picks the record; the body holds the replacement.
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "seattypes/{seat_type_id}";
            req.AddUrlSegment("seat_type_id", seat_type_id.ToString());
            req.AddJsonBody(seattype);

            return Sdk.ExecuteAsync<ItemResult<SeatType>>(req);
        }


        /// <summary>
        /// Deletes the specified seat type.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// </remarks>
        public Task<ActionResult> DeleteSeatTypeAsync(Guid seat_type_id)
        {
            // Deletes by id only; no body is sent.
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "seattypes/{seat_type_id}";
            req.AddUrlSegment("seat_type_id", seat_type_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
