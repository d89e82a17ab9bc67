/*
 * Wraps the stepcommentreplys routes for replies: fetch one by id, list them under a step comment
 * or by account with paging, and create, update or delete one. Every method builds a single
 * request and passes it to Sdk.ExecuteAsync. Route strings are literal, so renaming methods or
 * types leaves the paths untouched.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class StepCommentReplyEndpoint : EndpointBase
    {
        public StepCommentReplyEndpoint(TalrolioSDK api) : base(api) {}
        public Task<ItemResult<StepCommentReply>> GetStepCommentReplyAsync(Guid comment_reply_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The id argument is named comment_reply_id, and the token here must use that same
            // name for AddUrlSegment to fill it.
            request.Resource = "stepcommentreplys/{comment_reply_id}";

            request.AddUrlSegment("comment_reply_id", comment_reply_id.ToString());

            
            return Sdk.ExecuteAsync<ItemResult<StepCommentReply>>(request);
        }

        /// <summary>
        /// Lists replies under one step comment; the defaults give skip 0 and take 10, so a second
        /// page of ten is skip 10.
        /// </summary>
        public Task<ListResult<StepCommentReply>> GetStepCommentReplyByStepCommentAsync(Guid step_comment_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "stepcommentreplys/by_stepcomment/{step_comment_id}";

            request.AddUrlSegment("step_comment_id", step_comment_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            // Query values are added unconditionally, including an empty order_by and descending
            // false.
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<StepCommentReply>>(request);
        }
        /// <summary>
        /// Mirrors the step-comment listing but addresses the by_account route with the account id.
        /// </summary>
        public Task<ListResult<StepCommentReply>> GetStepCommentReplyByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "stepcommentreplys/by_account/{account_id}";

            request.AddUrlSegment("account_id", account_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<StepCommentReply>>(request);
        }

        public Task<ItemResult<StepCommentReply>> CreateStepCommentReplyAsync(StepCommentReply stepcommentreply)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "stepcommentreplys";

            // The reply is serialized whole as JSON, and the POST route has no id token.
            request.AddJsonBody(stepcommentreply);
            
            return Sdk.ExecuteAsync<ItemResult<StepCommentReply>>(request);
        }

        public Task<ItemResult<StepCommentReply>> UpdateStepCommentReplyAsync(Guid comment_reply_id, StepCommentReply stepcommentreply)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "stepcommentreplys/{comment_reply_id}";

            request.AddUrlSegment("comment_reply_id", comment_reply_id.ToString());

            // The reply object and comment_reply_id are sent separately; nothing here checks that
            // they agree.
            request.AddJsonBody(stepcommentreply);
            
            return Sdk.ExecuteAsync<ItemResult<StepCommentReply>>(request);
        }

        public Task<ActionResult> DeleteStepCommentReplyAsync(Guid comment_reply_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "stepcommentreplys/{comment_reply_id}";

            request.AddUrlSegment("comment_reply_id", comment_reply_id.ToString());

            
            // Returns the task unawaited, so a synchronous throw from ExecuteAsync surfaces at the
            // call site.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
