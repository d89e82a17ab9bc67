namespace Talrolio.SDK.Endpoints
{
    using Models;
    using RestSharp;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Wraps the conversation routes; conversations can be listed by faction, by account or by
    /// channel, each through its own route.
    /// </summary>
    public class ConversationEndpoint : EndpointBase
    {
        public ConversationEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns single Conversation object
        /// </summary>
        public Task<ItemResult<Conversation>> GetConversationAsync(Guid conversation_id)
        {
            var req = new RestRequestEx(Method.GET);

            // A single conversation is addressed by its own id alone.
            req.Resource = "conversations/{conversation_id}";
	    req.AddUrlSegment("conversation_id", conversation_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Conversation>>(req);
        }


        /// <summary>
        /// Get multiple Conversations resources
        /// </summary>
        /// <param name='skip'>
        /// Results to omit from the response
        /// </param>
        /// <param name='take'>
        /// Results to return in the response
        /// </param>
        /// <param name='order_by'>
        /// Field for the server to order responses
        /// </param>
        /// <param name='descending'>
        /// Flag to indicate that descending order is desired
        /// </param>
        public Task<ListResult<Conversation>> GetConversationByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            // Lists conversations in one faction; skip counts whole results, so skip 10 with take
            // 10 returns the second page.
            req.Resource = "conversations/by_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            // order_by is sent even when empty, and descending is sent as its true or false value.
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Conversation>>(req);
        }

        /// <summary>
        /// Get multiple Conversations resources
        /// </summary>
        /// <param name='skip'>
        /// Results to omit from the response
        /// </param>
        /// <param name='take'>
        /// Results to return in the response
        /// </param>
        /// <param name='order_by'>
        /// Field for the server to order responses
        /// </param>
        /// <param name='descending'>
        /// Flag to indicate that descending order is desired
        /// </param>
        public Task<ListResult<Conversation>> GetConversationByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            // Lists conversations tied to one account, with the same paging and sort parameters as
            // the faction listing.
            req.Resource = "conversations/by_account/{account_id}";

            req.AddUrlSegment("account_id", account_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Conversation>>(req);
        }

        /// <summary>
        /// Get multiple Conversations resources
        /// </summary>
        /// <param name='skip'>
        /// Results to omit from the response
        /// </param>
        /// <param name='take'>
        /// Results to return in the response
        /// </param>
        /// <param name='order_by'>
        /// Field for the server to order responses
        /// </param>
        /// <param name='descending'>
        /// Flag to indicate that descending order is desired
        /// </param>
        public Task<ListResult<Conversation>> GetConversationByChannelAsync(Guid channel_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            // Lists conversations in one channel; only the route and its segment name differ from
            // the other listings.
            req.Resource = "conversations/by_channel/{channel_id}";

            req.AddUrlSegment("channel_id", channel_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Conversation>>(req);
        }


        /// <summary>
        /// Creates a new Conversation object
        /// </summary>
        public Task<ItemResult<Conversation>> CreateConversationAsync(Conversation conversation)
        {
            var req = new RestRequestEx(Method.POST);

            req.Resource = "conversations";

            // The conversation object is sent whole as the JSON body of the create request.
            req.AddJsonBody(conversation);

            return Sdk.ExecuteAsync<ItemResult<Conversation>>(req);
        }
        /// <summary>
        /// Updates a Conversation object
        /// </summary>
        public Task<ItemResult<Conversation>> UpdateConversationAsync(Guid conversation_id, Conversation conversation)
        {
            var req = new RestRequestEx(Method.PUT);

            // Update replaces the conversation named by the path id with the body.
            req.Resource = "conversations/{conversation_id}";

            req.AddUrlSegment("conversation_id", conversation_id.ToString());

            req.AddJsonBody(conversation);

            return Sdk.ExecuteAsync<ItemResult<Conversation>>(req);
        }
        /// <summary>
        /// Deletes a Conversation object
        /// </summary>
        public Task<ActionResult> DeleteConversationAsync(Guid conversation_id)
        {
            var req = new RestRequestEx(Method.DELETE);

            // Delete sends no body; the path id alone picks the conversation.
            req.Resource = "conversations/{conversation_id}";

            req.AddUrlSegment("conversation_id", conversation_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
