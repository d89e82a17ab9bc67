/*
 * Wraps the server's occasion-remark routes as asynchronous calls. Each method builds one
 * RestRequestEx, fills the {name} placeholders of its resource template through AddUrlSegment,
 * then attaches query parameters or a JSON body. It returns the task from Sdk.ExecuteAsync, typed
 * to the ItemResult or ListResult wrapper the route answers with. No state is kept between calls,
 * so the methods can be used in any order.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
	public class OccasionRemarksEndpoint : EndpointBase
	{
		public OccasionRemarksEndpoint(TalrolioSDK api) : base(api) { }
        public Task<ItemResult<OccasionRemark>> GetForEditAsync(Guid occasion_remark_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "occasionremarks/for_edit/{occasion_remark_id}";
            // Guid.ToString() uses the hyphenated 8-4-4-4-12 form, so the path becomes
            // occasionremarks/for_edit/ followed by that 36-character id.
            request.AddUrlSegment("occasion_remark_id", occasion_remark_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<OccasionRemark>>(request);
        }
        /// <summary>
        /// update content
        /// </summary>
        public Task<ItemResult<OccasionRemark>> UpdateContentAsync(Guid occasion_remark_id, OccasionRemark occasionRemark)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "occasionremarks/{occasion_remark_id}/update_content";
            // Only the id in the path selects the remark; the occasionRemark object is serialized
            // as the JSON body, and nothing here checks any id it carries against
            // occasion_remark_id.
            request.AddUrlSegment("occasion_remark_id", occasion_remark_id.ToString());
            request.AddJsonBody(occasionRemark);
            return Sdk.ExecuteAsync<ItemResult<OccasionRemark>>(request);
        }
        public Task<ListResult<OccasionRemark>> GetOccasionRemarksAsync(Guid occasion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "occasionremarks/for_occasion/{occasion_id}";
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            // skip and take are forwarded unchanged, with no check for negative values or a take
            // of zero; with the defaults the query carries skip=0 and take=10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<OccasionRemark>>(request);
        }
        public Task<ListResult<OccasionRemark>> GetOccasionRemarksUntilAsync(Guid occasion_id, Guid occasion_remark_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            // Both ids go into the path, the occasion first and the remark second, so swapping the
            // two Guid arguments still builds a well-formed request, but for a different path.
            request.Resource = "occasionremarks/for_specific/{occasion_id}/{occasion_remark_id}";
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            request.AddUrlSegment("occasion_remark_id", occasion_remark_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<OccasionRemark>>(request);
        }
		public Task<ItemResult<OccasionRemark>> DismissRemark(Guid occasion_remark_id, bool dismiss)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "occasionremarks/{occasion_remark_id}/{dismiss}";
            request.AddUrlSegment("occasion_remark_id", occasion_remark_id.ToString());
            // bool.ToString() yields "True" or "False" with a capital letter, so dismiss=true
            // gives occasionremarks/{id}/True. Both values use the same route and differ only in
            // this final segment.
            request.AddUrlSegment("dismiss", dismiss.ToString());
            return Sdk.ExecuteAsync<ItemResult<OccasionRemark>>(request);
        }
	}
}
