/*
 * Maps the packages REST routes to typed async calls: fetch by id, a filtered search, a paged list
 * by faction, and create, update and delete. Every method creates a fresh RestRequestEx and fills
 * the {name} placeholders of its relative Resource from Guid arguments. It adds query parameters
 * or a JSON body and returns the Task from Sdk.ExecuteAsync without awaiting it. No fields are
 * declared, so calls are independent of one another.
 */
#pragma exclude_file
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class PackageEndpoint : EndpointBase
    {
        /// <summary>
        /// The constructor just forwards the TalrolioSDK instance to EndpointBase.
        /// </summary>
        public PackageEndpoint(TalrolioSDK api)
            : base(api) { }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../packages/{package_id}
        public Task<ItemResult<Package>> GetPackageAsync(System.Guid package_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packages/{package_id}";
            // AddUrlSegment substitutes the hyphenated Guid text for {package_id}. The id is not
            // checked before sending.
            request.AddUrlSegment("package_id", package_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Package>>(request);
        }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -G \
        ////        --data-urlencode "skip={skip}" \
        ////        --data-urlencode "take={take}" \
        ////        --data-urlencode "descending={descending}" \
        ////        https://...../packages
        public Task<ListResult<Package>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? faction_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packages";
            // Paging values are passed on unchanged; the defaults send skip=0 and take=10, and
            // order_by and keyword go out even when empty.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // In Find, faction_id is an optional query filter. GetPackageByFactionAsync below puts
            // the same id in the path instead.
            request.AddParameter("faction_id", faction_id);
            return Sdk.ExecuteAsync<ListResult<Package>>(request);
        }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -G \
        ////        --data-urlencode "skip={skip}" \
        ////        --data-urlencode "take={take}" \
        ////        --data-urlencode "descending={descending}" \
        ////        --data-urlencode "keyword={keyword}" \
        ////        https://...../packages/by_faction/{faction_id}
        public Task<ListResult<Package>> GetPackageByFactionAsync(System.Guid faction_id,bool include_removed, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            // include_removed has no default and sits second, ahead of the optional paging
            // arguments, so every caller must supply it. It is added to the query last, after
            // keyword.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "packages/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("include_removed", include_removed);
            return Sdk.ExecuteAsync<ListResult<Package>>(request);
        }

        ////        curl
        ////        -X POST \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -d '{
        ////			"account_id":"GUID",
        ////			"created_on":"nowUTCDate",
        ////			"updated_on":"nowUTCDate",
        ////			"package_id":"GUID",
        ////			"faction_id":"GUID",
        ////			"title":"string",
        ////			"synopsis":"string",
        ////			"ordinal":"int",
        ////			"is_published":"bool"}' \
        ////        https://...../packages
        public Task<ItemResult<Package>> CreatePackageAsync(Package package)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "packages";
            // The Package model is sent whole as the JSON body on a path with no id segment.
            request.AddJsonBody(package);
            return Sdk.ExecuteAsync<ItemResult<Package>>(request);
        }

        ////        curl
        ////        -X PUT \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -d '{
        ////			"account_id":"GUID",
        ////			"created_on":"nowUTCDate",
        ////			"updated_on":"nowUTCDate",
        ////			"package_id":"GUID",
        ////			"faction_id":"GUID",
        ////			"title":"string",
        ////			"synopsis":"string",
        ////			"ordinal":"int",
        ////			"is_published":"bool"}' \
        ////        https://...../packages/{package_id}
        public Task<ItemResult<Package>> UpdatePackageAsync(System.Guid package_id, Package package)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "packages/{package_id}";
            request.AddUrlSegment("package_id", package_id.ToString());
            // The path id comes from the first argument and the body from the model. This method
            // does not check that the model's package_id matches the path id.
            request.AddJsonBody(package);
            return Sdk.ExecuteAsync<ItemResult<Package>>(request);
        }

        ////        curl
        ////        -X DELETE \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../packages/{package_id}
        public Task<ActionResult> DeletePackageAsync(System.Guid package_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "packages/{package_id}";
            request.AddUrlSegment("package_id", package_id.ToString());
            // Deletion returns only an ActionResult, not the removed package.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }

}
