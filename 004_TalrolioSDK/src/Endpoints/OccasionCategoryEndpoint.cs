/*
 * Wraps the occasion category routes: get by id, search, list by faction, create, update and
 * delete. Each method builds a new request with path placeholders and query or body values, and
 * sends it through the Sdk object from EndpointBase. Listings can be narrowed by faction, either
 * as an optional query value or as a path segment, and by a nullable OccasionKind. The resource
 * names are used exactly as written, so they must match the server routes.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
namespace Talrolio.SDK.Endpoints {
public class OccasionCategoryEndpoint: EndpointBase {
public OccasionCategoryEndpoint(TalrolioSDK api) : base(api) { }
public Task<ItemResult<OccasionCategory>> GetOccasionCategoryAsync(System.Guid occasion_category_id) {
var req = new RestRequestEx(Method.GET);
req.Resource = "occasioncategorys/{occasion_category_id}";
req.AddUrlSegment("occasion_category_id", occasion_category_id.ToString());
return Sdk.ExecuteAsync<ItemResult<OccasionCategory>>(req);
}
/// <summary>
/// Both faction_id and kind are nullable optional filters, and leaving one as null means that
/// filter is not given. The other arguments follow the same positional order as the other Find
/// methods, with keyword third.
/// </summary>
public Task<ListResult<OccasionCategory>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? faction_id = null, OccasionKind? kind = null) {
var req = new RestRequestEx(Method.GET);
req.Resource = "occasioncategorys";
req.AddParameter("skip", skip);
req.AddParameter("take", take);
req.AddParameter("order_by", order_by);
req.AddParameter("descending", descending);
req.AddParameter("keyword", keyword);
req.AddParameter("faction_id", faction_id);
req.AddParameter("kind", kind);
return Sdk.ExecuteAsync<ListResult<OccasionCategory>>(req);
}
/// <summary>
/// The faction comes from the path instead of the query. Keyword and kind follow descending, so
/// positional calls must not reuse Find's argument order.
/// </summary>
public Task<ListResult<OccasionCategory>> GetOccasionCategoryByFactionAsync(System.Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionKind? kind = null) {
var req = new RestRequestEx(Method.GET);
req.Resource = "occasioncategorys/by_faction/{faction_id}";
req.AddUrlSegment("faction_id", faction_id.ToString());
req.AddParameter("skip", skip);
req.AddParameter("take", take);
req.AddParameter("order_by", order_by);
req.AddParameter("descending", descending);
req.AddParameter("keyword", keyword);
req.AddParameter("kind", kind);
return Sdk.ExecuteAsync<ListResult<OccasionCategory>>(req);
}
public Task<ItemResult<OccasionCategory>> CreateOccasionCategoryAsync(OccasionCategory occasioncategory) {
var req = new RestRequestEx(Method.POST);
req.Resource = "occasioncategorys";
// The category is posted as a JSON body to the collection route.
req.AddJsonBody(occasioncategory);
return Sdk.ExecuteAsync<ItemResult<OccasionCategory>>(req);
}
public Task<ItemResult<OccasionCategory>> UpdateOccasionCategoryAsync(System.Guid occasion_category_id, OccasionCategory occasioncategory) {
var req = new RestRequestEx(Method.PUT);
req.Resource = "occasioncategorys/{occasion_category_id}";
// The id in the path selects the category to replace with the JSON body.
req.AddUrlSegment("occasion_category_id", occasion_category_id.ToString());
req.AddJsonBody(occasioncategory);
return Sdk.ExecuteAsync<ItemResult<OccasionCategory>>(req);
}
public Task<ActionResult> DeleteOccasionCategoryAsync(System.Guid occasion_category_id) {
var req = new RestRequestEx(Method.DELETE);
req.Resource = "occasioncategorys/{occasion_category_id}";
req.AddUrlSegment("occasion_category_id", occasion_category_id.ToString());
return Sdk.ExecuteAsync<ActionResult>(req);
}
}}
