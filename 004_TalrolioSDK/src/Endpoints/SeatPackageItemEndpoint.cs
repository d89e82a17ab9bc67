/*
 * Wraps the SeatPackageItem REST resource with methods to get one item, list items by seat package
 * or by package item, and create, update or delete an item. Every method follows the same pattern:
 * build a RestRequestEx, substitute the Guid into the path, add query parameters or a JSON body,
 * and pass the request to Sdk.ExecuteAsync. The two list lookups have identical parameters and
 * differ only in their route and segment name. In both, include_removed is a required bool placed
 * right after the Guid, so callers must choose it before any optional paging value.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Authenticators;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class SeatPackageItemEndpoint : EndpointBase
    {
        public SeatPackageItemEndpoint(TalrolioSDK api) : base(api) {}

        #region SeatPackages

        /// <summary>
        /// Gets a SeatPackageItem.
        /// </summary>
        public Task<ItemResult<SeatPackageItem>> GetSeatPackageItemAsync(Guid seat_package_item_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatpackageitems/{seat_package_item_id}";
            req.AddUrlSegment("seat_package_item_id", seat_package_item_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SeatPackageItem>>(req);
        }

        /// <summary>
        /// include_removed has no default and is always sent alongside the paging values. With skip
        /// 0 and take 10, the call asks for the first ten items of the seat package.
        /// </summary>
        public Task<ListResult<SeatPackageItem>> GetSeatPackageItemBySeatPackageAsync(
            Guid seat_package_id,
            bool include_removed,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatpackageitems/by_seatpackage/{seat_package_id}";
            req.AddUrlSegment("seat_package_id", seat_package_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("include_removed", include_removed);
            return Sdk.ExecuteAsync<ListResult<SeatPackageItem>>(req);
        }

        /// <summary>
        /// This builds the same query as the seat package lookup, but the path token here must hold
        /// a package item id. A seat package id passed here would be sent to the by_packageitem
        /// route instead.
        /// </summary>
        public Task<ListResult<SeatPackageItem>> GetSeatPackageItemByPackageItemAsync(
            Guid package_item_id,
            bool include_removed,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatpackageitems/by_packageitem/{package_item_id}";
            req.AddUrlSegment("package_item_id", package_item_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("include_removed", include_removed);
            return Sdk.ExecuteAsync<ListResult<SeatPackageItem>>(req);
        }

        /// <summary>
        /// Creates a new SeatPackageItem.
        /// </summary>
        public Task<ItemResult<SeatPackageItem>> CreateSeatPackageItemAsync(SeatPackageItem seatpackageitem)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "seatpackageitems";
            req.AddJsonBody(seatpackageitem);

            return Sdk.ExecuteAsync<ItemResult<SeatPackageItem>>(req);
        }

        /// <summary>
        /// Updates the specified SeatPackageItem.
        /// </summary>
        public Task<ItemResult<SeatPackageItem>> UpdateSeatPackageItemAsync(Guid seat_package_item_id, SeatPackageItem seatpackageitem)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "seatpackageitems/{seat_package_item_id}";
            req.AddUrlSegment("seat_package_item_id", seat_package_item_id.ToString());
            // The path Guid names the item to update, and it is set separately from the JSON body.
            req.AddJsonBody(seatpackageitem);

            return Sdk.ExecuteAsync<ItemResult<SeatPackageItem>>(req);
        }

        /// <summary>
        /// Deletes the specified SeatPackageItem.
        /// </summary>
        public Task<ActionResult> DeleteSeatPackageItemAsync(Guid seat_package_item_id)
        {
            // The response deserializes to ActionResult, not ItemResult, so callers get no
            // SeatPackageItem back.
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "seatpackageitems/{seat_package_item_id}";
            req.AddUrlSegment("seat_package_item_id", seat_package_item_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
        #endregion
    }
}
