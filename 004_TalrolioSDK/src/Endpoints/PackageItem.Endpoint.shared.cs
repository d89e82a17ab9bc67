#pragma exclude_file
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	/// <summary>
	/// Wraps routes for the items that belong to a package.
	/// </summary>
	public class PackageItemEndpoint : EndpointBase
	{
		public PackageItemEndpoint(TalrolioSDK api)
			: base(api) { }

		////        curl
		////        -X GET \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        https://...../packageitems/{package_item_id}
		public Task<ItemResult<PackageItem>> GetPackageItemAsync(System.Guid package_item_id)
		{
			// Fetches a single item by its own id; its parent package is not needed in the path.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "packageitems/{package_item_id}";
			request.AddUrlSegment("package_item_id", package_item_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<PackageItem>>(request);
		}

		////        curl
		////        -X GET \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        -G \
		////        --data-urlencode "skip={skip}" \
		////        --data-urlencode "take={take}" \
		////        --data-urlencode "descending={descending}" \
		////        https://...../packageitems/by_package/{package_id}
		public Task<ListResult<PackageItem>> GetPackageItemByPackageAsync(System.Guid package_id, bool include_removed, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			// include_removed is required, as with packages by faction, so every caller decides
			// whether removed items are listed.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "packageitems/by_package/{package_id}";
			request.AddUrlSegment("package_id", package_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("include_removed", include_removed);
			return Sdk.ExecuteAsync<ListResult<PackageItem>>(request);
		}

		////        curl
		////        -X POST \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        -d '{
		////			"account_id":"GUID",
		////			"created_on":"nowUTCDate",
		////			"updated_on":"nowUTCDate",
		////			"package_item_id":"GUID",
		////			"package_id":"GUID",
		////			"ordinal":"int",
		////			"title":"string",
		////			"link":"string",
		////			"has_voice":"bool",
		////			"is_published":"bool"}' \
		////        https://...../packageitems
		public Task<ItemResult<PackageItem>> CreatePackageItemAsync(PackageItem packageitem)
		{
			// package_id inside the body links the new item to its package; no route segment does
			// that here.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "packageitems";
			request.AddJsonBody(packageitem);
			return Sdk.ExecuteAsync<ItemResult<PackageItem>>(request);
		}

		////        curl
		////        -X PUT \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        -d '{
		////			"account_id":"GUID",
		////			"created_on":"nowUTCDate",
		////			"updated_on":"nowUTCDate",
		////			"package_item_id":"GUID",
		////			"package_id":"GUID",
		////			"ordinal":"int",
		////			"title":"string",
		////			"link":"string",
		////			"has_voice":"bool",
		////			"is_published":"bool"}' \
		////        https://...../packageitems/{package_item_id}
		public Task<ItemResult<PackageItem>> UpdatePackageItemAsync(System.Guid package_item_id, PackageItem packageitem)
		{
			// The path id picks the item; the body replaces its fields with the model's values.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "packageitems/{package_item_id}";
			request.AddUrlSegment("package_item_id", package_item_id.ToString());
			request.AddJsonBody(packageitem);
			return Sdk.ExecuteAsync<ItemResult<PackageItem>>(request);
		}

		////        curl
		////        -X DELETE \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        https://...../packageitems/{package_item_id}
		public Task<ActionResult> DeletePackageItemAsync(System.Guid package_item_id)
		{
			// The delete result carries only success or failure.
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "packageitems/{package_item_id}";
			request.AddUrlSegment("package_item_id", package_item_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}

}
