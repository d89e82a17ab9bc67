/*
 * Wraps the message receipt routes in the same way as the message endpoint. Each method builds a
 * request, fills the path placeholders and query or body, and passes it to the shared Sdk object
 * from the base class. Receipts can be read singly, listed by message or by account, created,
 * updated and deleted. Unlike the message listings, these listings take no time cut-off parameter.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
namespace Talrolio.SDK.Endpoints {
public class MessageReceiptEndpoint: EndpointBase {
public MessageReceiptEndpoint(TalrolioSDK api) : base(api) { }
public Task<ItemResult<MessageReceipt>> GetMessageReceiptAsync(System.Guid message_receipt_id) {
var req = new RestRequestEx(Method.GET);
// The receipt's own id is enough to address it here, with no parent message id in the path.
req.Resource = "messagereceipts/{message_receipt_id}";
req.AddUrlSegment("message_receipt_id", message_receipt_id.ToString());
return Sdk.ExecuteAsync<ItemResult<MessageReceipt>>(req);
}
/// <summary>
/// The message id goes into the path as the filter. Skip, take, order_by and descending ride along
/// as query values, with a default page of ten starting at zero.
/// </summary>
public Task<ListResult<MessageReceipt>> GetMessageReceiptByMessageAsync(System.Guid message_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
var req = new RestRequestEx(Method.GET);
req.Resource = "messagereceipts/by_message/{message_id}";
req.AddUrlSegment("message_id", message_id.ToString());
req.AddParameter("skip", skip);
req.AddParameter("take", take);
req.AddParameter("order_by", order_by);
req.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<MessageReceipt>>(req);
}
/// <summary>
/// This works like the by-message listing, but the account id in the path selects the receipts.
/// </summary>
public Task<ListResult<MessageReceipt>> GetMessageReceiptByAccountAsync(System.Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
var req = new RestRequestEx(Method.GET);
req.Resource = "messagereceipts/by_account/{account_id}";
req.AddUrlSegment("account_id", account_id.ToString());
req.AddParameter("skip", skip);
req.AddParameter("take", take);
req.AddParameter("order_by", order_by);
req.AddParameter("descending", descending);
return Sdk.ExecuteAsync<ListResult<MessageReceipt>>(req);
}
/// <summary>
/// The receipt is posted as JSON to the collection route.
/// </summary>
public Task<ItemResult<MessageReceipt>> CreateMessageReceiptAsync(MessageReceipt messagereceipt) {
var req = new RestRequestEx(Method.POST);
req.Resource = "messagereceipts";
req.AddJsonBody(messagereceipt);
return Sdk.ExecuteAsync<ItemResult<MessageReceipt>>(req);
}
/// <summary>
/// The id in the path names the receipt to replace, and the JSON body carries its new content.
/// </summary>
public Task<ItemResult<MessageReceipt>> UpdateMessageReceiptAsync(System.Guid message_receipt_id, MessageReceipt messagereceipt) {
var req = new RestRequestEx(Method.PUT);
req.Resource = "messagereceipts/{message_receipt_id}";
req.AddUrlSegment("message_receipt_id", message_receipt_id.ToString());
req.AddJsonBody(messagereceipt);
return Sdk.ExecuteAsync<ItemResult<MessageReceipt>>(req);
}
public Task<ActionResult> DeleteMessageReceiptAsync(System.Guid message_receipt_id) {
var req = new RestRequestEx(Method.DELETE);
req.Resource = "messagereceipts/{message_receipt_id}";
req.AddUrlSegment("message_receipt_id", message_receipt_id.ToString());
return Sdk.ExecuteAsync<ActionResult>(req);
}
}}
