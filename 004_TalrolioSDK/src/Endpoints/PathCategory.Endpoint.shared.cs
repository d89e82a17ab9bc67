/*
 * Covers two groups of routes under the shared pathcategorys prefix, with one endpoint class for
 * each. PathCategoriesEndpoint reads the list of WellKnownPathConfiguration entries and posts one
 * for a faction. PathCategoryEndpoint offers per-category fetch, a filtered search, a paged list
 * by faction, create, update, a priority change carried entirely in the path, and delete. Every
 * method builds a fresh RestRequestEx, fills {name} placeholders from its arguments, adds query
 * parameters or a JSON body, and returns the Task from Sdk.ExecuteAsync unawaited. Neither class
 * declares any fields.
 */
#pragma exclude_file
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
using Talrolio.SDK.Shared.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// This class handles only the wellknown routes. It shares the pathcategorys prefix with
    /// PathCategoryEndpoint below but none of that class's methods.
    /// </summary>
    public class PathCategoriesEndpoint : EndpointBase
    {
        public PathCategoriesEndpoint(TalrolioSDK api)
            : base(api) { }


        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../pathcategorys/wellknowns
        public Task<ListResult<WellKnownPathConfiguration>> GetWellKnownsAsync()
        {
            var request = new RestRequestEx(Method.GET);
            // The request has no paging or filter parameters, unlike Find and the by_faction list
            // below.
            request.Resource = "pathcategorys/wellknowns";
            return Sdk.ExecuteAsync<ListResult<WellKnownPathConfiguration>>(request);
        }

        ////        curl
        ////        -X POST \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../pathcategorys/{faction_id}/wellknown
        public Task<ActionResult> CreateWellKnownAsync(System.Guid faction_id, WellKnownPathConfiguration wellknown)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "pathcategorys/{faction_id}/wellknown";
            // The faction id fills the path and the configuration becomes the JSON body. The
            // result is a plain ActionResult, so no created item comes back.
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(wellknown);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
    /// <summary>
    /// Per-category operations live here, separate from the wellknown routes above, though both
    /// classes build paths on the same pathcategorys prefix.
    /// </summary>
    public class PathCategoryEndpoint : EndpointBase
    {
        public PathCategoryEndpoint(TalrolioSDK api) : base(api) { }


        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../pathcategorys/{path_category_id}
        public Task<ItemResult<PathCategory>> GetPathCategoryAsync(System.Guid path_category_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pathcategorys/{path_category_id}";
            // RestSharp's AddUrlSegment replaces {path_category_id} with the Guid's hyphenated
            // text.
            request.AddUrlSegment("path_category_id", path_category_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<PathCategory>>(request);
        }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -G \
        ////        --data-urlencode "skip={skip}" \
        ////        --data-urlencode "take={take}" \
        ////        --data-urlencode "descending={descending}" \
        ////        https://...../pathcategorys
        public Task<ListResult<PathCategory>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? faction_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pathcategorys";
            // The defaults send skip=0 and take=10; order_by and keyword are added even when
            // empty.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // faction_id is an optional query filter in Find and a required path segment in
            // GetPathCategoryByFactionAsync below.
            request.AddParameter("faction_id", faction_id);
            return Sdk.ExecuteAsync<ListResult<PathCategory>>(request);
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
        ////        https://...../pathcategorys/by_faction/{faction_id}
        public Task<ListResult<PathCategory>> GetPathCategoryByFactionAsync(System.Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pathcategorys/by_faction/{faction_id}";
            // faction_id fills the by_faction path. The paging values, order_by, descending and
            // keyword follow as query parameters on every call.
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<PathCategory>>(request);
        }

        ////        curl
        ////        -X POST \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -d '{
        ////			"account_id":"GUID",
        ////			"created_on":"nowUTCDate",
        ////			"updated_on":"nowUTCDate",
        ////			"path_category_id":"GUID",
        ////			"faction_id":"GUID",
        ////			"title":"string",
        ////			"synopsis":"string",
        ////			"ordinal":"int",
        ////			"is_published":"bool"}' \
        ////        https://...../pathcategorys
        public Task<ItemResult<PathCategory>> CreatePathCategoryAsync(PathCategory pathcategory)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "pathcategorys";
            // The PathCategory model is serialized whole as the body, on a path that has no id
            // segment.
            request.AddJsonBody(pathcategory);
            return Sdk.ExecuteAsync<ItemResult<PathCategory>>(request);
        }

        ////        curl
        ////        -X PUT \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -d '{
        ////			"account_id":"GUID",
        ////			"created_on":"nowUTCDate",
        ////			"updated_on":"nowUTCDate",
        ////			"path_category_id":"GUID",
        ////			"faction_id":"GUID",
        ////			"title":"string",
        ////			"synopsis":"string",
        ////			"ordinal":"int",
        ////			"is_published":"bool"}' \
        ////        https://...../pathcategorys/{path_category_id}
        public Task<ItemResult<PathCategory>> UpdatePathCategoryAsync(System.Guid path_category_id, PathCategory pathcategory)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "pathcategorys/{path_category_id}";
            request.AddUrlSegment("path_category_id", path_category_id.ToString());
            // The path id and the body are set independently, so the model's path_category_id is
            // not compared with the path id here.
            request.AddJsonBody(pathcategory);
            return Sdk.ExecuteAsync<ItemResult<PathCategory>>(request);
        }


        ////        curl
        ////        -X POST \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../pathcategorys/{path_category_id}/update_priority/{priority}
        public Task<ActionResult> UpdatePathCategoryPriorityAsync(System.Guid path_category_id, int priority)
        {
            // This is a POST with no body: both the category id and the new priority are path
            // segments. For example, priority 3 gives pathcategorys/{id}/update_priority/3.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "pathcategorys/{path_category_id}/update_priority/{priority}";
            request.AddUrlSegment("path_category_id", path_category_id.ToString());
            // int.ToString() turns the priority into the segment text, and no range check is made
            // before sending.
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        ////        curl
        ////        -X DELETE \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../pathcategorys/{path_category_id}
        public Task<ActionResult> DeletePathCategoryAsync(System.Guid path_category_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "pathcategorys/{path_category_id}";
            // Deletion returns an ActionResult only, not the removed category.
            request.AddUrlSegment("path_category_id", path_category_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
