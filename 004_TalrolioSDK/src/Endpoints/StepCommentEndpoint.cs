/*
 * Maps the stepcomments routes to typed async calls: a single read, two paged listings keyed by
 * path step or by account, and create, update and delete. Each call builds its own RestRequestEx,
 * substitutes Guid route tokens, attaches query values or a JSON body, and hands the request to
 * Sdk.ExecuteAsync. The resulting task is returned directly.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class StepCommentEndpoint : EndpointBase
    {
        public StepCommentEndpoint(TalrolioSDK api) : base(api) {}
        public Task<ItemResult<StepComment>> GetStepCommentAsync(Guid step_comment_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "stepcomments/{step_comment_id}";

            // The segment name must match the {step_comment_id} token in Resource, or the token is
            // not filled.
            request.AddUrlSegment("step_comment_id", step_comment_id.ToString());

            
            return Sdk.ExecuteAsync<ItemResult<StepComment>>(request);
        }

        /// <summary>
        /// Lists comments for one path step; skip and take default to the first ten, and an empty
        /// order_by is still added as a parameter.
        /// </summary>
        public Task<ListResult<StepComment>> GetStepCommentByPathStepAsync(Guid path_step_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "stepcomments/by_pathstep/{path_step_id}";

            request.AddUrlSegment("path_step_id", path_step_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<StepComment>>(request);
        }
        /// <summary>
        /// Same paging shape as the path-step listing, but on the by_account route; the two differ
        /// only in Resource and segment name.
        /// </summary>
        public Task<ListResult<StepComment>> GetStepCommentByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "stepcomments/by_account/{account_id}";

            request.AddUrlSegment("account_id", account_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<StepComment>>(request);
        }

        public Task<ItemResult<StepComment>> CreateStepCommentAsync(StepComment stepcomment)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "stepcomments";

            // Serializes the comment as the JSON body of a POST to the collection route, which
            // takes no id.
            request.AddJsonBody(stepcomment);
            
            return Sdk.ExecuteAsync<ItemResult<StepComment>>(request);
        }

        public Task<ItemResult<StepComment>> UpdateStepCommentAsync(Guid step_comment_id, StepComment stepcomment)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "stepcomments/{step_comment_id}";

            request.AddUrlSegment("step_comment_id", step_comment_id.ToString());

            // The URL id and the body are independent; nothing here checks that they match.
            request.AddJsonBody(stepcomment);
            
            return Sdk.ExecuteAsync<ItemResult<StepComment>>(request);
        }

        public Task<ActionResult> DeleteStepCommentAsync(Guid step_comment_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "stepcomments/{step_comment_id}";

            request.AddUrlSegment("step_comment_id", step_comment_id.ToString());

            
            // Deletion yields an ActionResult rather than an ItemResult, so no StepComment is
            // returned to the caller.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
