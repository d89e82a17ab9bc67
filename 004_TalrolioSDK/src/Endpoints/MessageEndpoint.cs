/*
 * Wraps the message routes of the REST API. Each method builds a new RestSharp request from an
 * HTTP verb, a resource template and its parameters, then hands it to the Sdk object from
 * EndpointBase and returns that task without awaiting it. Single messages come back in ItemResult,
 * pages in ListResult and deletes in ActionResult. No state is kept between calls, so the methods
 * can be called in any order.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
namespace Talrolio.SDK.Endpoints {
public class MessageEndpoint: EndpointBase {
public MessageEndpoint(TalrolioSDK api) : base(api) { }
public Task<ItemResult<Message>> GetMessageAsync(System.Guid conversation_id, System.Guid message_id) {
var req = new RestRequestEx(Method.GET);
// A message is addressed by both its conversation id and its own id. AddUrlSegment fills each
// {name} placeholder by name, so the two calls below may come in either order.
req.Resource = "messages/{conversation_id}/{message_id}";
req.AddUrlSegment("message_id", message_id.ToString());
req.AddUrlSegment("conversation_id", conversation_id.ToString());
return Sdk.ExecuteAsync<ItemResult<Message>>(req);
}
/// <summary>
/// For a GET, skip and take are sent as query parameters. The defaults (skip 0, take 10) ask for
/// the first ten messages, and skip 20 with take 10 asks for the third page of ten.
/// </summary>
public Task<ListResult<Message>> GetMessageByAccountAsync(System.Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, System.DateTime? before_stamp_utc = null) {
var req = new RestRequestEx(Method.GET);
req.Resource = "messages/by_account/{account_id}";
req.AddUrlSegment("account_id", account_id.ToString());
req.AddParameter("skip", skip);
req.AddParameter("take", take);
req.AddParameter("order_by", order_by);
req.AddParameter("descending", descending);
// Because before_stamp_utc is a nullable DateTime, callers can leave out the time cut-off.
req.AddParameter("before_stamp_utc", before_stamp_utc);
return Sdk.ExecuteAsync<ListResult<Message>>(req);
}
public Task<ListResult<Message>> GetMessageByConversationAsync(System.Guid conversation_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, System.DateTime? before_stamp_utc = null) {
var req = new RestRequestEx(Method.GET);
req.Resource = "messages/by_conversation/{conversation_id}";
req.AddUrlSegment("conversation_id", conversation_id.ToString());
req.AddParameter("skip", skip);
req.AddParameter("take", take);
req.AddParameter("order_by", order_by);
req.AddParameter("descending", descending);
req.AddParameter("before_stamp_utc", before_stamp_utc);
return Sdk.ExecuteAsync<ListResult<Message>>(req);
}
public Task<ItemResult<Message>> CreateMessageAsync(Message message) {
var req = new RestRequestEx(Method.POST);
req.Resource = "messages";
// AddJsonBody serializes the whole message as the JSON body of the POST.
req.AddJsonBody(message);
return Sdk.ExecuteAsync<ItemResult<Message>>(req);
}
public Task<ItemResult<Message>> UpdateMessageAsync(System.Guid message_id, Message message) {
var req = new RestRequestEx(Method.PUT);
req.Resource = "messages/{message_id}";
req.AddUrlSegment("message_id", message_id.ToString());
// The target id travels in the path, while the new field values travel in the body.
req.AddJsonBody(message);
return Sdk.ExecuteAsync<ItemResult<Message>>(req);
}
public Task<ActionResult> DeleteMessageAsync(System.Guid message_id) {
var req = new RestRequestEx(Method.DELETE);
req.Resource = "messages/{message_id}";
req.AddUrlSegment("message_id", message_id.ToString());
return Sdk.ExecuteAsync<ActionResult>(req);
}
}}
