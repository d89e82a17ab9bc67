/*
 * Wraps the conversation HTTP calls on the shared SDK instance. Each method builds a fresh
 * RestRequestEx, fills the templated Resource path by name with AddUrlSegment, adds query
 * parameters or a JSON body, and returns the task from Sdk.ExecuteAsync without awaiting it. No
 * state is kept between calls beyond the Sdk reference held by EndpointBase, so the methods can be
 * called in any order.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models;
using Newtonsoft.Json;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Endpoints
{
    public class ConversationsEndpoint : EndpointBase
    {
        public ConversationsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Posts the UploadedFile as JSON to conversations/{faction_id}/{message_id}/photo. Both
        /// Guids are rendered with Guid.ToString(), the hyphenated 36-character form, before they
        /// are substituted into the path.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddPhotoForMessageAsync(Guid faction_id, UploadedFile input,Guid message_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "conversations/{faction_id}/{message_id}/photo";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("message_id", message_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
        }

        /// <summary>
        /// Matches AddPhotoForMessageAsync step for step; the two differ only in the final video
        /// path segment.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddVideoForMessageAsync(Guid faction_id, UploadedFile input,Guid message_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "conversations/{faction_id}/{message_id}/video";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("message_id", message_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
        }


        /// <summary>
        /// Sends the whole Conversation as the JSON body to the fixed conversations/start path. No
        /// URL segments are filled, so any identifiers travel inside the body.
        /// </summary>
        public Task<ItemResult<Conversation>> StartConversationAsync(Conversation conversation)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "conversations/start";

            request.AddJsonBody(conversation);
            return Sdk.ExecuteAsync<ItemResult<Conversation>>(request);
        }

        /// <summary>
        /// Posts the Message to conversations/add, on this endpoint rather than MessagesEndpoint.
        /// MessagesEndpoint.PreFlightMessageAsync posts the same Message type to
        /// messages/preflight.
        /// </summary>
        public Task<ItemResult<Message>> CreateMessageAsync(Message message)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "conversations/add";
            request.AddJsonBody(message);
            return Sdk.ExecuteAsync<ItemResult<Message>>(request);
        }

        /// <summary>
        /// A POST with no body, so both ids are carried only in the path, and the result comes back
        /// as a single Conversation item.
        /// </summary>
        public Task<ItemResult<Conversation>> AddAccountAsync(Guid conversation_id,Guid account_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "conversations/{conversation_id}/add_account/{account_id}";
            request.AddUrlSegment("conversation_id", conversation_id.ToString());
            request.AddUrlSegment("account_id", account_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Conversation>>(request);
        }

        /// <summary>
        /// A GET to conversations/targets/{faction_id}. RestSharp places take and keyword in the
        /// query string for a GET, and keyword is added even when it holds the empty default.
        /// </summary>
        public Task<ListResult<AccountSimple>> FindTarget(Guid faction_id,int take = 10,string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "conversations/targets/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("take", take);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<AccountSimple>>(request);
        }

        /// <summary>
        /// Shares its name with MessagesEndpoint.GetMessagesUntilAsync, but this one returns a list
        /// of Conversation from conversations/for_specific/{conversation_id}. Both bool flags are
        /// always added as query values.
        /// </summary>
        public Task<ListResult<Conversation>> GetMessagesUntilAsync(Guid conversation_id,int take = 10, bool archived = false,bool include_starter = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "conversations/for_specific/{conversation_id}";
            request.AddUrlSegment("conversation_id", conversation_id.ToString());
            request.AddParameter("take", take);
            request.AddParameter("archived", archived);
            request.AddParameter("include_starter", include_starter);
            return Sdk.ExecuteAsync<ListResult<Conversation>>(request);
        }

        public Task<ItemResult<Conversation>> GetForChannelAsync(Guid channel_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "conversations/for_channel/{channel_id}";
            request.AddUrlSegment("channel_id", channel_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Conversation>>(request);
        }

        /// <summary>
        /// Paged with skip and take, which default to 0 and 10 and so return the first ten items;
        /// the second page would be skip 10, take 10. archived and channels are nullable but
        /// default to false.
        /// </summary>
        public Task<ListResult<Conversation>> GetForFactionAccountAsync(Guid faction_id, int skip = 0, int take = 10, bool? archived = false, bool? channels = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "conversations/for_account/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("archived", archived);
            request.AddParameter("channels", channels);
            return Sdk.ExecuteAsync<ListResult<Conversation>>(request);
        }

        /// <summary>
        /// The segments are added in the reverse of their order in the template. This does not
        /// matter, because AddUrlSegment replaces the {name} token that matches rather than working
        /// by position.
        /// </summary>
        public Task<ActionResult> SetViewed(Guid conversation_id, Guid message_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "conversations/set_viewed/{conversation_id}/{message_id}";
            request.AddUrlSegment("message_id", message_id.ToString());
            request.AddUrlSegment("conversation_id", conversation_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// The archived flag goes into the path through bool.ToString(), so the URL ends in /True
        /// or /False with a capital letter.
        /// </summary>
        public Task<ActionResult> SetArchived(Guid conversation_id,bool archived)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "conversations/set_archived/{conversation_id}/{archived}";
            request.AddUrlSegment("archived", archived.ToString());
            request.AddUrlSegment("conversation_id", conversation_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Unlike SetArchived, the flag details travel in a FlagInput JSON body, and only the
        /// conversation id is in the path.
        /// </summary>
        public Task<ActionResult> SetFlagged(Guid conversation_id, FlagInput input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "conversations/set_flagged/{conversation_id}";
            request.AddUrlSegment("conversation_id", conversation_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
