/*
 * Wraps the comment-reply REST resource: each method builds a fresh RestRequestEx with an HTTP
 * verb, a path template and values, then passes it to the inherited Sdk's ExecuteAsync, typed as
 * ItemResult for one reply, ListResult for pages and ActionResult for delete. The class keeps no
 * state of its own, so calls are independent and need no particular order.
 */
namespace Talrolio.SDK.Endpoints
{
    using Models;
    using RestSharp;
    using System;
    using System.Threading.Tasks;

    public class CommentReplyEndpoint : EndpointBase
    {
        public CommentReplyEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns single CommentReply object
        /// </summary>
        public Task<ItemResult<CommentReply>> GetCommentReplyAsync(Guid feed_item_id_ref, Guid comment_id, Guid comment_reply_id)
        {
            var req = new RestRequestEx(Method.GET);

            // The template has three named placeholders, and RestSharp fills each one by name. The
            // AddUrlSegment calls may therefore come in any order, but every placeholder needs a
            // value or the path stays unfilled.
            req.Resource = "commentreplys/{feed_item_id_ref}/{comment_id}/{comment_reply_id}";
	    req.AddUrlSegment("comment_reply_id", comment_reply_id.ToString());
	    req.AddUrlSegment("comment_id", comment_id.ToString());
	    req.AddUrlSegment("feed_item_id_ref", feed_item_id_ref.ToString());

            return Sdk.ExecuteAsync<ItemResult<CommentReply>>(req);
        }


        /// <summary>
        /// Get multiple CommentReplys resources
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
        public Task<ListResult<CommentReply>> GetCommentReplyByCommentAsync(Guid comment_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            req.Resource = "commentreplys/by_comment/{comment_id}";

            req.AddUrlSegment("comment_id", comment_id.ToString());
            // Paging is left to the server: skip 20 with take 10 asks for items 21 to 30, the
            // third page of ten. On a GET these values go into the query string.
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<CommentReply>>(req);
        }

        /// <summary>
        /// Same paging query as the by-comment listing, but the path selects replies by account id
        /// instead of by comment.
        /// </summary>
        public Task<ListResult<CommentReply>> GetCommentReplyByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            req.Resource = "commentreplys/by_account/{account_id}";

            req.AddUrlSegment("account_id", account_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<CommentReply>>(req);
        }


        /// <summary>
        /// Creates a new CommentReply object
        /// </summary>
        public Task<ItemResult<CommentReply>> CreateCommentReplyAsync(CommentReply commentreply)
        {
            var req = new RestRequestEx(Method.POST);

            // The path carries no id; the whole reply, including any parent references it holds,
            // travels only in the JSON body.
            req.Resource = "commentreplys";

            req.AddJsonBody(commentreply);

            return Sdk.ExecuteAsync<ItemResult<CommentReply>>(req);
        }
        /// <summary>
        /// Updates a CommentReply object
        /// </summary>
        public Task<ItemResult<CommentReply>> UpdateCommentReplyAsync(Guid comment_reply_id, CommentReply commentreply)
        {
            var req = new RestRequestEx(Method.PUT);

            // Update and delete address a reply by its own id alone, while the single get also
            // needs the feed item and comment ids.
            req.Resource = "commentreplys/{comment_reply_id}";

            req.AddUrlSegment("comment_reply_id", comment_reply_id.ToString());

            req.AddJsonBody(commentreply);

            return Sdk.ExecuteAsync<ItemResult<CommentReply>>(req);
        }
        /// <summary>
        /// Deletes a CommentReply object
        /// </summary>
        public Task<ActionResult> DeleteCommentReplyAsync(Guid comment_reply_id)
        {
            var req = new RestRequestEx(Method.DELETE);

            req.Resource = "commentreplys/{comment_reply_id}";

            req.AddUrlSegment("comment_reply_id", comment_reply_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
