namespace Talrolio.SDK.Endpoints
{
    using Models;
    using RestSharp;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Wraps the read receipt routes for conversations; receipts are listed per conversation or per
    /// account.
    /// </summary>
    public class ConversationReceiptEndpoint : EndpointBase
    {
        public ConversationReceiptEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns single ConversationReceipt object
        /// </summary>
        public Task<ItemResult<ConversationReceipt>> GetConversationReceiptAsync(Guid conversation_receipt_id)
        {
            var req = new RestRequestEx(Method.GET);

            // A single receipt is addressed by its own id, not through its conversation.
            req.Resource = "conversationreceipts/{conversation_receipt_id}";
	    req.AddUrlSegment("conversation_receipt_id", conversation_receipt_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<ConversationReceipt>>(req);
        }


        /// <summary>
        /// Get multiple ConversationReceipts resources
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
        public Task<ListResult<ConversationReceipt>> GetConversationReceiptByConversationAsync(Guid conversation_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            // Lists the receipts of one conversation, paged with skip and take; the defaults
            // return the first ten.
            req.Resource = "conversationreceipts/by_conversation/{conversation_id}";

            req.AddUrlSegment("conversation_id", conversation_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            // An empty order_by is still sent, leaving the sort field to the server.
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<ConversationReceipt>>(req);
        }

        /// <summary>
        /// Get multiple ConversationReceipts resources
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
        public Task<ListResult<ConversationReceipt>> GetConversationReceiptByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            // Lists the receipts belonging to one account, with the same paging and sort
            // parameters.
            req.Resource = "conversationreceipts/by_account/{account_id}";

            req.AddUrlSegment("account_id", account_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<ConversationReceipt>>(req);
        }


        /// <summary>
        /// Creates a new ConversationReceipt object
        /// </summary>
        public Task<ItemResult<ConversationReceipt>> CreateConversationReceiptAsync(ConversationReceipt conversationreceipt)
        {
            var req = new RestRequestEx(Method.POST);

            req.Resource = "conversationreceipts";

            // The receipt is serialized whole into the JSON body; its conversation is carried
            // inside it.
            req.AddJsonBody(conversationreceipt);

            return Sdk.ExecuteAsync<ItemResult<ConversationReceipt>>(req);
        }
        /// <summary>
        /// Updates a ConversationReceipt object
        /// </summary>
        public Task<ItemResult<ConversationReceipt>> UpdateConversationReceiptAsync(Guid conversation_receipt_id, ConversationReceipt conversationreceipt)
        {
            var req = new RestRequestEx(Method.PUT);

            // Update addresses the receipt only by its own id.
            req.Resource = "conversationreceipts/{conversation_receipt_id}";

            req.AddUrlSegment("conversation_receipt_id", conversation_receipt_id.ToString());

            req.AddJsonBody(conversationreceipt);

            return Sdk.ExecuteAsync<ItemResult<ConversationReceipt>>(req);
        }
        /// <summary>
        /// Deletes a ConversationReceipt object
        /// </summary>
        public Task<ActionResult> DeleteConversationReceiptAsync(Guid conversation_receipt_id)
        {
            var req = new RestRequestEx(Method.DELETE);

            req.Resource = "conversationreceipts/{conversation_receipt_id}";

            req.AddUrlSegment("conversation_receipt_id", conversation_receipt_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
