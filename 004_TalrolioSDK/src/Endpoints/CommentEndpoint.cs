namespace Talrolio.SDK.Endpoints
{
    using Models;
    using RestSharp;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Wraps the comment routes of the service; every method builds one request and hands it to the
    /// shared SDK instance, which owns sending it and decoding the reply.
    /// </summary>
    public class CommentEndpoint : EndpointBase
    {
        public CommentEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns single Comment object
        /// </summary>
        public Task<ItemResult<Comment>> GetCommentAsync(Guid feed_item_id, Guid comment_id)
        {
            var req = new RestRequestEx(Method.GET);

            // The route names the feed item before the comment, so both ids are needed to fetch
            // one comment; filling the segments in the other order does not matter because they
            // are matched by name.
            req.Resource = "comments/{feed_item_id}/{comment_id}";
	    // Segment names must match the braces in Resource exactly, or the placeholder is sent
	    // literally in the path.
	    req.AddUrlSegment("comment_id", comment_id.ToString());
	    req.AddUrlSegment("feed_item_id", feed_item_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Comment>>(req);
        }


        /// <summary>
        /// Get multiple Comments resources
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
        public Task<ListResult<Comment>> GetCommentByFeedItemAsync(Guid feed_item_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            // Lists the comments on one feed item; skip and take page through them, so the third
            // page of ten is skip 20, take 10.
            req.Resource = "comments/by_feeditem/{feed_item_id}";

            req.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            // An empty order_by is still sent, leaving the sort field to the server.
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Comment>>(req);
        }

        /// <summary>
        /// Same paging and sort parameters as the feed item listing, but filtered by the account
        /// that wrote the comments.
        /// </summary>
        public Task<ListResult<Comment>> GetCommentByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);

            req.Resource = "comments/by_account/{account_id}";

            req.AddUrlSegment("account_id", account_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Comment>>(req);
        }


        /// <summary>
        /// Creates a new Comment object
        /// </summary>
        public Task<ItemResult<Comment>> CreateCommentAsync(Comment comment)
        {
            var req = new RestRequestEx(Method.POST);

            req.Resource = "comments";

            // The whole Comment object becomes the JSON body; the server assigns or checks its id.
            req.AddJsonBody(comment);

            return Sdk.ExecuteAsync<ItemResult<Comment>>(req);
        }
        /// <summary>
        /// Updates a Comment object
        /// </summary>
        public Task<ItemResult<Comment>> UpdateCommentAsync(Guid comment_id, Comment comment)
        {
            var req = new RestRequestEx(Method.PUT);

            // Update and delete address a comment by its own id alone, unlike the read route,
            // which also needs the feed item id.
            req.Resource = "comments/{comment_id}";

            req.AddUrlSegment("comment_id", comment_id.ToString());

            req.AddJsonBody(comment);

            return Sdk.ExecuteAsync<ItemResult<Comment>>(req);
        }
        /// <summary>
        /// Deletes a Comment object
        /// </summary>
        public Task<ActionResult> DeleteCommentAsync(Guid comment_id)
        {
            var req = new RestRequestEx(Method.DELETE);

            req.Resource = "comments/{comment_id}";

            req.AddUrlSegment("comment_id", comment_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
