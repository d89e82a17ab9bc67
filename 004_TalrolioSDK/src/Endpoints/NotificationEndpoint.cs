/*
 * Wraps the notification routes. It can get one notification by id, search the collection, list by
 * faction, and create, update or delete. Every method builds a new request and passes it to the
 * shared Sdk object, so no call depends on an earlier one. Faction filtering is offered two ways:
 * as an optional query value in Find, or as a required path segment in the by-faction listing.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
namespace Talrolio.SDK.Endpoints {
public class NotificationEndpoint: EndpointBase {
public NotificationEndpoint(TalrolioSDK api) : base(api) { }
public Task<ItemResult<Notification>> GetNotificationAsync(System.Guid notification_id) {
var req = new RestRequestEx(Method.GET);
req.Resource = "notifications/{notification_id}";
req.AddUrlSegment("notification_id", notification_id.ToString());
return Sdk.ExecuteAsync<ItemResult<Notification>>(req);
}
/// <summary>
/// Here faction_id is an optional query filter, and passing null means no faction was given.
/// </summary>
public Task<ListResult<Notification>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? faction_id = null) {
var req = new RestRequestEx(Method.GET);
req.Resource = "notifications";
req.AddParameter("skip", skip);
req.AddParameter("take", take);
req.AddParameter("order_by", order_by);
req.AddParameter("descending", descending);
req.AddParameter("keyword", keyword);
req.AddParameter("faction_id", faction_id);
return Sdk.ExecuteAsync<ListResult<Notification>>(req);
}
/// <summary>
/// The faction id here is a required path segment. The parameter order also differs from Find:
/// keyword comes last, so a third positional string argument means order_by here but keyword in
/// Find.
/// </summary>
public Task<ListResult<Notification>> GetNotificationByFactionAsync(System.Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "") {
var req = new RestRequestEx(Method.GET);
req.Resource = "notifications/by_faction/{faction_id}";
req.AddUrlSegment("faction_id", faction_id.ToString());
req.AddParameter("skip", skip);
req.AddParameter("take", take);
req.AddParameter("order_by", order_by);
req.AddParameter("descending", descending);
req.AddParameter("keyword", keyword);
return Sdk.ExecuteAsync<ListResult<Notification>>(req);
}
public Task<ItemResult<Notification>> CreateNotificationAsync(Notification notification) {
var req = new RestRequestEx(Method.POST);
req.Resource = "notifications";
// The notification is posted as a JSON body.
req.AddJsonBody(notification);
return Sdk.ExecuteAsync<ItemResult<Notification>>(req);
}
public Task<ItemResult<Notification>> UpdateNotificationAsync(System.Guid notification_id, Notification notification) {
var req = new RestRequestEx(Method.PUT);
req.Resource = "notifications/{notification_id}";
// The id in the path names the notification to replace, and the body carries its new content.
req.AddUrlSegment("notification_id", notification_id.ToString());
req.AddJsonBody(notification);
return Sdk.ExecuteAsync<ItemResult<Notification>>(req);
}
public Task<ActionResult> DeleteNotificationAsync(System.Guid notification_id) {
var req = new RestRequestEx(Method.DELETE);
req.Resource = "notifications/{notification_id}";
req.AddUrlSegment("notification_id", notification_id.ToString());
return Sdk.ExecuteAsync<ActionResult>(req);
}
}}
