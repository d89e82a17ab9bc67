/*
 * Wraps the message calls: a preflight POST, fetching a message for editing, marking a message
 * viewed, and three paged message listings. Each call is built as one RestRequestEx and passed to
 * Sdk.ExecuteAsync. The two timestamp-filtered listings share the same skip, take, order_by and
 * descending parameters and the same pair of UTC stamp bounds.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models;
using Newtonsoft.Json;

namespace Talrolio.SDK.Endpoints
{
    public class MessagesEndpoint : EndpointBase
    {
        public MessagesEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Posts the Message to messages/preflight and returns an ItemResult&lt;Message&gt;.
        /// ConversationsEndpoint.CreateMessageAsync posts the same type to conversations/add.
        /// </summary>
        public Task<ItemResult<Message>> PreFlightMessageAsync(Message message)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "messages/preflight";
            request.AddJsonBody(message);
            return Sdk.ExecuteAsync<ItemResult<Message>>(request);
        }

        /// <summary>
        /// Both ids fill the path by token name, so adding message_id before conversation_id does
        /// not change the resulting URL.
        /// </summary>
        public Task<ItemResult<Message>> GetMessageForEditingAsync(Guid conversation_id, Guid message_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "messages/{conversation_id}/{message_id}/editing";
            request.AddUrlSegment("message_id", message_id.ToString());
            request.AddUrlSegment("conversation_id", conversation_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Message>>(request);
        }

        /// <summary>
        /// Unlike ConversationsEndpoint.SetViewed, this takes a flag rather than a conversation id.
        /// viewed becomes True or False in the path.
        /// </summary>
        public Task<ActionResult> SetViewed(Guid message_id, Boolean viewed)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "messages/set_viewed/{message_id}/{viewed}";
            request.AddUrlSegment("message_id", message_id.ToString());
            request.AddUrlSegment("viewed", viewed.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// The two nullable stamps and the nullable faction_id are added to the request even when
        /// they are null. With all defaults the request asks for skip 0, take 10, an empty order_by
        /// and descending false.
        /// </summary>
        public Task<ListResult<Message>> GetNewMessageByConversationAsync(Guid conversation_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, DateTime? before_stamp_utc = null, DateTime? equal_or_after_stamp_utc = null, Guid? faction_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "messages/new_by_conversation/{conversation_id}";
            request.AddUrlSegment("conversation_id", conversation_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("before_stamp_utc", before_stamp_utc);
            request.AddParameter("equal_or_after_stamp_utc", equal_or_after_stamp_utc);
            request.AddParameter("faction_id", faction_id);
            return Sdk.ExecuteAsync<ListResult<Message>>(request);
        }

        /// <summary>
        /// Takes the same filters as GetNewMessageByConversationAsync, but the faction id is a
        /// required path segment instead of an optional query value.
        /// </summary>
        public Task<ListResult<Message>> GetMessageByFactionConversationAsync(Guid faction_id, Guid conversation_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, DateTime? before_stamp_utc = null, DateTime? equal_or_after_stamp_utc = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "messages/by_faction_conversation/{faction_id}/{conversation_id}";
            request.AddUrlSegment("conversation_id", conversation_id.ToString());
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("before_stamp_utc", before_stamp_utc);
            request.AddParameter("equal_or_after_stamp_utc", equal_or_after_stamp_utc);
            return Sdk.ExecuteAsync<ListResult<Message>>(request);
        }

        /// <summary>
        /// Addresses one message by its conversation id and message id in the path, and pages the
        /// returned list. The defaults send skip 0, take 10, an empty order_by and descending
        /// false.
        /// </summary>
        public Task<ListResult<Message>> GetMessagesUntilAsync(Guid conversation_id, Guid message_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "messages/for_specific/{conversation_id}/{message_id}";
            request.AddUrlSegment("conversation_id", conversation_id.ToString());
            request.AddUrlSegment("message_id", message_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<Message>>(request);
        }

    }
}
