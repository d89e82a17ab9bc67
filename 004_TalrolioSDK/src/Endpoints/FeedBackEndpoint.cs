/*
 * Wraps the feedback routes of the REST API in typed async calls. Each method builds a new
 * RestRequestEx, sets a resource template, fills its {…} placeholder with a Guid through
 * AddUrlSegment, and adds paging query values or a JSON body. It then returns the task from
 * Sdk.ExecuteAsync without awaiting it. Single-record and write calls come back as
 * ItemResult<FeedBack>, lookups by owner as ListResult<FeedBack>, and deletion as ActionResult. No
 * fields are kept, so the calls do not depend on each other or on call order.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class FeedBackEndpoint: EndpointBase  {
        public FeedBackEndpoint(TalrolioSDK api) : base(api) {}

        /// <summary>
        /// Fetches one feedback record by id. The id is inserted in Guid.ToString's default form:
        /// 32 hex digits in hyphenated groups.
        /// </summary>
        public Task<ItemResult<FeedBack>> GetFeedBackAsync(Guid feedback_id)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feedbacks/{feedback_id}";
                        
            request.AddUrlSegment("feedback_id", feedback_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<FeedBack>>(request, null);
        }        
            
        /// <summary>
        /// Lists feedback for a feed item, one page at a time. The four paging values are added
        /// even at their defaults. An empty order_by is still sent as an empty parameter rather
        /// than being left out.
        /// </summary>
        public Task<ListResult<FeedBack>> GetFeedBackByFeedItemAsync(Guid feed_item_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feedbacks/by_feeditem/{feed_item_id}";
                        
            request.AddUrlSegment("feed_item_id", feed_item_id.ToString());
            
            // Because the method is GET, RestSharp places these parameters in the query string.
            // For example, skip=20 and take=10 send skip=20&take=10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedBack>>(request, null);
        }        
        
        /// <summary>
        /// Same paging contract as GetFeedBackByFeedItemAsync, but keyed by account id on the
        /// by_account route.
        /// </summary>
        public Task<ListResult<FeedBack>> GetFeedBackByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "feedbacks/by_account/{account_id}";
                        
            request.AddUrlSegment("account_id", account_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FeedBack>>(request, null);
        }

        /// <summary>
        /// Serializes the whole FeedBack as the JSON body of a POST to the collection root. No id
        /// goes in the URL.
        /// </summary>
        public Task<ItemResult<FeedBack>> CreateFeedBackAsync(FeedBack feedback)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "feedbacks";
            request.AddJsonBody(feedback);
            return Sdk.ExecuteAsync<ItemResult<FeedBack>>(request, null);
        }

        /// <summary>
        /// The id in the URL path and the JSON body are sent separately. Nothing here checks that
        /// they refer to the same record.
        /// </summary>
        public Task<ItemResult<FeedBack>> UpdateFeedBackAsync(Guid feedback_id, FeedBack feedback)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "feedbacks/{feedback_id}";
            request.AddUrlSegment("feedback_id", feedback_id.ToString());
            request.AddJsonBody(feedback);
            return Sdk.ExecuteAsync<ItemResult<FeedBack>>(request, null);
        }

        /// <summary>
        /// Only the id is sent, with no body. The outcome comes back as a plain ActionResult, not
        /// as the removed item.
        /// </summary>
        public Task<ActionResult> DeleteFeedBackAsync(Guid feedback_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "feedbacks/{feedback_id}";
            request.AddUrlSegment("feedback_id", feedback_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request, null);
        }
    }

}
