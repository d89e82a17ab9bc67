using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Authenticators;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Seat message calls. The list calls here take no keyword and no removed filter.
    /// </summary>
    public class SeatMessageEndpoint : EndpointBase
    {
        public SeatMessageEndpoint(TalrolioSDK api) : base(api) {}


        /// <summary>
        /// Gets a seat message by id.
        /// </summary>
        /// <param name="seat_message_id">SeatMessage Guid</param>
        public Task<ItemResult<SeatMessage>> GetSeatMessageAsync(Guid seat_message_id)
        {
            // The token name must match the placeholder in the Resource string.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatmessages/{seat_message_id}";
            req.AddUrlSegment("seat_message_id", seat_message_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SeatMessage>>(req);
        }


        /// <summary>
        /// Gets a paginated list of seat messages for a particular seat
        /// </summary>
        /// <remarks>
        /// This method finds</br>

        /// <para>- paging by skip and take</para>
        /// <para>- ordering by order_by</para>
        /// </remarks>

        /// <param name="seat_id">Seat Guid</param>
        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>
        /// <returns></returns>
        public Task<ListResult<SeatMessage>> GetSeatMessageBySeatAsync(
            Guid seat_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false
            )
        {
            // Only paging and ordering are sent; the seat id in the path is the only filter.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatmessages/by_seat/{seat_id}";
            req.AddUrlSegment("seat_id", seat_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<SeatMessage>>(req);
        }


        /// <summary>
        /// Gets a paginated list of seat messages for a particular seat type
        /// </summary>
        /// <remarks>
        /// This method finds</br>

        /// <para>- paging by skip and take</para>
        /// <para>- ordering by order_by</para>
        /// </remarks>

        /// <param name="seat_type_id">Seat Type Guid</param>
        /// <param name="skip">How many rows to skip before beginning the result set</param>
        /// <param name="take">Number of rows to get</param>
        /// <param name="order_by">Field to sort the results by</param>
        /// <param name="descending">If the results need to be sorted in descending order</param>
        /// <returns></returns>
        public Task<ListResult<SeatMessage>> GetSeatMessageByTypeAsync(
            Guid seat_type_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false
            )
        {
            // Same shape as GetSeatMessageBySeatAsync, keyed by seat type.
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatmessages/by_type/{seat_type_id}";
            req.AddUrlSegment("seat_type_id", seat_type_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<SeatMessage>>(req);
        }


        /// <summary>
        /// Creates a new seat message.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// 
        /// SeatMessages are created automatically when <see cref="v2.Catalogue.Models.SeatType" /> or <see cref="v2.Catalogue.Models.PlanComponent"/>
        /// are created. <br />
        /// <br />
        /// Please use the <see cref="v2.Catalogue.Endpoints.PlankEndpoint"/> or <see cref="v2.Catalogue.Endpoints.SeatTypeEndpoint"/>
        /// to create seats.
        /// </remarks>
        public Task<ItemResult<SeatMessage>> CreateSeatMessageAsync(SeatMessage seatmessage)
        {
            // The message is sent whole as the JSON body of the POST.
            var req = new RestRequestEx(Method.POST);
            req.Resource = "seatmessages";
            req.AddJsonBody(seatmessage);

            return Sdk.ExecuteAsync<ItemResult<SeatMessage>>(req);
        }


        /// <summary>
        /// Updates the specified seat message.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// 
        /// SeatMessages can be updated by admins if there is an error in the messages
        /// </remarks>
        public Task<ItemResult<SeatMessage>> UpdateSeatMessageAsync(
            Guid seat_message_id,
            SeatMessage seatmessage
            )
        {
            // Full replacement: the body goes with the id taken from the path.
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "seatmessages/{seat_message_id}";
            req.AddUrlSegment("seat_message_id", seat_message_id.ToString());
            req.AddJsonBody(seatmessage);

            return Sdk.ExecuteAsync<ItemResult<SeatMessage>>(req);
        }


        /// <summary>
        /// Deletes the specified seat message.
        /// </summary>
        /// <remarks>
        /// ### ðŸ›‘ Internal Use Only
        /// </remarks>
        public Task<ActionResult> DeleteSeatMessageAsync(Guid seat_message_id)
        {
            // Deletes by id only; no body is sent.
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "seatmessages/{seat_message_id}";
            req.AddUrlSegment("seat_message_id", seat_message_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
