/*
 * Wraps the SeatPackageItemData REST resource with methods to get one record, list records for a
 * seat package item, and create, update or delete a record. Each method builds a RestRequestEx for
 * one HTTP verb, sets a resource path template, fills any {…} token from a Guid, adds query
 * parameters or a JSON body, and returns Sdk.ExecuteAsync typed to the expected result wrapper.
 * The class keeps no fields of its own, so calls need no particular order.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Authenticators;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class SeatPackageItemDataEndpoint : EndpointBase
    {
        /// <summary>
        /// Hands the SDK instance to the base class, where every method below reaches it as Sdk.
        /// </summary>
        public SeatPackageItemDataEndpoint(TalrolioSDK api) : base(api) {}

        #region SeatPackages
        /// <summary>
        /// Gets a SeatPackageItemData.
        /// </summary>
        public Task<ItemResult<SeatPackageItemData>> GetSeatPackageItemDataAsync(Guid seat_package_item_data_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatpackageitemdatas/{seat_package_item_data_id}";
            // AddUrlSegment replaces the {seat_package_item_data_id} token with the Guid in its
            // hyphenated form, for example 3f2504e0-4f89-11d3-9a0c-0305e82c3301.
            req.AddUrlSegment("seat_package_item_data_id", seat_package_item_data_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<SeatPackageItemData>>(req);
        }

        /// <summary>
        /// With the defaults skip 0 and take 10, this requests the first ten rows, while skip 20
        /// and take 10 requests the third page of ten. All four paging parameters are added even at
        /// their defaults, so order_by goes out as an empty string unless the caller sets it.
        /// </summary>
        public Task<ListResult<SeatPackageItemData>> GetSeatPackageItemDataBySeatPackageItemAsync(Guid seat_package_item_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "seatpackageitemdatas/by_seatpackageitem/{seat_package_item_id}";
            req.AddUrlSegment("seat_package_item_id", seat_package_item_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<SeatPackageItemData>>(req);
        }

        /// <summary>
        /// Creates a new SeatPackageItemData.
        /// </summary>
        public Task<ItemResult<SeatPackageItemData>> CreateSeatPackageItemDataAsync(SeatPackageItemData seatpackageitemdata)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "seatpackageitemdatas";
            // The whole object becomes the JSON request body, and nothing is checked or filled in
            // before sending.
            req.AddJsonBody(seatpackageitemdata);

            return Sdk.ExecuteAsync<ItemResult<SeatPackageItemData>>(req);
        }

        /// <summary>
        /// Updates the specified SeatPackageItemData.
        /// </summary>
        public Task<ItemResult<SeatPackageItemData>> UpdateSeatPackageItemDataAsync(Guid seat_package_item_data_id, SeatPackageItemData seatpackageitemdata)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "seatpackageitemdatas/{seat_package_item_data_id}";
            req.AddUrlSegment("seat_package_item_data_id", seat_package_item_data_id.ToString());
            req.AddJsonBody(seatpackageitemdata);

            return Sdk.ExecuteAsync<ItemResult<SeatPackageItemData>>(req);
        }

        /// <summary>
        /// Deletes the specified SeatPackageItemData.
        /// </summary>
        public Task<ActionResult> DeleteSeatPackageItemDataAsync(Guid seat_package_item_data_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "seatpackageitemdatas/{seat_package_item_data_id}";
            req.AddUrlSegment("seat_package_item_data_id", seat_package_item_data_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
        #endregion
    }
}
