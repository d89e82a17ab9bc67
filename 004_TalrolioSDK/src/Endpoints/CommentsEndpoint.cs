/*
 * Wraps the API's comment routes. Each method builds a RestRequestEx from a resource template,
 * fills its placeholders by AddUrlSegment with the Guid text, and returns the task from the shared
 * Sdk.ExecuteAsync without awaiting it. No state is kept between calls, so the methods can be
 * called in any order.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class CommentsEndpoint : EndpointBase
    {
        public CommentsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<Comment>> GetForEditAsync(Guid comment_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "comments/for_edit/{comment_id}";
            request.AddUrlSegment("comment_id", comment_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Comment>>(request);
        }

        /// <summary>
        /// The comment is serialized as the JSON body of the POST, and the target id travels only
        /// in the path. Nothing here checks that the two refer to the same comment.
        /// </summary>
        public Task<ItemResult<Comment>> UpdateCommentContentAsync(Guid comment_id, Comment comment)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "comments/{comment_id}/update_content";
            request.AddUrlSegment("comment_id", comment_id.ToString());
            request.AddJsonBody(comment);
            return Sdk.ExecuteAsync<ItemResult<Comment>>(request);
        }

        /// <summary>
        /// Both ids fill the path, and paging and sorting go as request parameters. With the
        /// defaults it sends skip 0, take 10, an empty order_by and descending false.
        /// </summary>
        public Task<ListResult<Comment>> GetCommentsUntilAsync(Guid feed_item_id, Guid comment_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "comments/for_specific/{feed_item_id}/{comment_id}";
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            request.AddUrlSegment("comment_id", comment_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<Comment>>(request);
        }
    }
}
