namespace Talrolio.SDK.Endpoints
{
    using Models;
    using RestSharp;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Wraps the conversation response routes; reading one response needs its conversation id as
    /// well.
    /// </summary>
    public class ConversationResponseEndpoint : EndpointBase
    {
        public ConversationResponseEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns single ConversationResponse object
        /// </summary>
        public Task<ItemResult<ConversationResponse>> GetConversationResponseAsync(Guid conversation_id, Guid conversation_response_id)
        {
            var req = new RestRequestEx(Method.GET);

            // The path names the conversation before the response, so both ids are required to
            // read one.
            req.Resource = "conversationresponses/{conversation_id}/{conversation_response_id}";
	    // Segments are matched by name, so the order of these two calls does not change the path.
	    req.AddUrlSegment("conversation_response_id", conversation_response_id.ToString());
	    req.AddUrlSegment("conversation_id", conversation_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<ConversationResponse>>(req);
        }


        /// <summary>
        /// Get multiple ConversationResponses resources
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
        public Task<ListResult<ConversationResponse>> GetConversationResponseByConversationAsync(Guid conversation_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            // Lists responses in one conversation; skip 0 with take 10 returns the first ten.
            req.Resource = "conversationresponses/by_conversation/{conversation_id}";

            req.AddUrlSegment("conversation_id", conversation_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<ConversationResponse>>(req);
        }

        /// <summary>
        /// Get multiple ConversationResponses resources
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
        public Task<ListResult<ConversationResponse>> GetConversationResponseByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            // Lists responses written by one account, with the same paging and sort parameters.
            req.Resource = "conversationresponses/by_account/{account_id}";

            req.AddUrlSegment("account_id", account_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<ConversationResponse>>(req);
        }


        /// <summary>
        /// Creates a new ConversationResponse object
        /// </summary>
        public Task<ItemResult<ConversationResponse>> CreateConversationResponseAsync(ConversationResponse conversationresponse)
        {
            var req = new RestRequestEx(Method.POST);

            req.Resource = "conversationresponses";

            // The response object goes whole into the JSON body; its conversation is carried
            // inside it.
            req.AddJsonBody(conversationresponse);

            return Sdk.ExecuteAsync<ItemResult<ConversationResponse>>(req);
        }
        /// <summary>
        /// Updates a ConversationResponse object
        /// </summary>
        public Task<ItemResult<ConversationResponse>> UpdateConversationResponseAsync(Guid conversation_response_id, ConversationResponse conversationresponse)
        {
            var req = new RestRequestEx(Method.PUT);

            // Update and delete use only the response id, unlike the read route, which also needs
            // the conversation id.
            req.Resource = "conversationresponses/{conversation_response_id}";

            req.AddUrlSegment("conversation_response_id", conversation_response_id.ToString());

            req.AddJsonBody(conversationresponse);

            return Sdk.ExecuteAsync<ItemResult<ConversationResponse>>(req);
        }
        /// <summary>
        /// Deletes a ConversationResponse object
        /// </summary>
        public Task<ActionResult> DeleteConversationResponseAsync(Guid conversation_response_id)
        {
            var req = new RestRequestEx(Method.DELETE);

            req.Resource = "conversationresponses/{conversation_response_id}";

            req.AddUrlSegment("conversation_response_id", conversation_response_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
