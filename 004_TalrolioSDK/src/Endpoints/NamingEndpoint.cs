/*
 * Wraps the naming routes: get by id, a keyword search over the collection, create, update and
 * delete. Each call builds a fresh request and sends it through the Sdk object inherited from the
 * base class.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
namespace Talrolio.SDK.Endpoints {
public class NamingEndpoint: EndpointBase {
public NamingEndpoint(TalrolioSDK api) : base(api) { }
public Task<ItemResult<Naming>> GetNamingAsync(System.Guid naming_id) {
var req = new RestRequestEx(Method.GET);
req.Resource = "namings/{naming_id}";
req.AddUrlSegment("naming_id", naming_id.ToString());
return Sdk.ExecuteAsync<ItemResult<Naming>>(req);
}
/// <summary>
/// Find queries the bare collection route with no path filter. Paging, ordering and keyword are all
/// query parameters. When passing arguments by position, note that keyword is the third one, before
/// order_by.
/// </summary>
public Task<ListResult<Naming>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
var req = new RestRequestEx(Method.GET);
req.Resource = "namings";
req.AddParameter("skip", skip);
req.AddParameter("take", take);
req.AddParameter("order_by", order_by);
req.AddParameter("descending", descending);
req.AddParameter("keyword", keyword);
return Sdk.ExecuteAsync<ListResult<Naming>>(req);
}
public Task<ItemResult<Naming>> CreateNamingAsync(Naming naming) {
var req = new RestRequestEx(Method.POST);
req.Resource = "namings";
// The naming is sent as a JSON body to the collection route.
req.AddJsonBody(naming);
return Sdk.ExecuteAsync<ItemResult<Naming>>(req);
}
public Task<ItemResult<Naming>> UpdateNamingAsync(System.Guid naming_id, Naming naming) {
var req = new RestRequestEx(Method.PUT);
req.Resource = "namings/{naming_id}";
// The id in the path selects the naming to replace with the JSON body.
req.AddUrlSegment("naming_id", naming_id.ToString());
req.AddJsonBody(naming);
return Sdk.ExecuteAsync<ItemResult<Naming>>(req);
}
public Task<ActionResult> DeleteNamingAsync(System.Guid naming_id) {
var req = new RestRequestEx(Method.DELETE);
req.Resource = "namings/{naming_id}";
req.AddUrlSegment("naming_id", naming_id.ToString());
return Sdk.ExecuteAsync<ActionResult>(req);
}
}}
