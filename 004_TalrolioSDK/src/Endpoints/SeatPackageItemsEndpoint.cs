/*
 * Builds requests for three seat package item routes and sends each through the shared SDK
 * instance held by the base class: listing items pending signature, fetching signing information
 * for one item, and setting an item's ignored flag. Each method returns the SDK's task without
 * awaiting it.
 */
using Talrolio.SDK.Models;
using Talrolio.SDK.Shared.Models.Responses;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class SeatPackageItemsEndpoint : EndpointBase
    {
        public SeatPackageItemsEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Gest the list of seat package items that need signing by a recipient
        /// </summary>
        public Task<ListResult<SeatPackageItem>> GetPendingAsync()
        {
            var request = new RestRequestEx(Method.GET) { Resource = "seatpackageitems/for_pending" };
            return Sdk.ExecuteAsync<ListResult<SeatPackageItem>>(request);
        }

        /// <summary>
        /// Gets a seat package item for signing, if allowed
        /// </summary>
        public Task<ItemResult<SigningInfo>> GetForSigningAsync(Guid seat_package_item_id)
        {
            var request = new RestRequestEx(Method.GET) { Resource = "seatpackageitems/for_signing" };
            // For a GET request, RestSharp sends this parameter in the query string rather than
            // the path, unlike the id in IgnorePackageItemAsync.
            request.AddParameter("seat_package_item_id", seat_package_item_id);
            return Sdk.ExecuteAsync<ItemResult<SigningInfo>>(request);
        }

        public Task<ActionResult> IgnorePackageItemAsync(Guid seat_package_item_id, bool ignored)
        {
            var request = new RestRequestEx(Method.POST) { Resource = "seatpackageitems/{seat_package_item_id}/ignore/{ignored}" };
            request.AddUrlSegment("seat_package_item_id", seat_package_item_id.ToString());
            // bool.ToString yields "True" or "False", so passing true ends the path in
            // ignore/True.
            request.AddUrlSegment("ignored", ignored.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }


    }
}
