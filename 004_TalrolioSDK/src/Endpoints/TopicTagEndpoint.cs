/*
 * Lists the tags of one topic a page at a time through the SDK's shared request path.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class TopicTagEndpoint : EndpointBase {
		public TopicTagEndpoint(TalrolioSDK api) : base(api) {}

		/// <summary>
		/// The defaults ask for the first ten tags; skip 10 with take 10 asks for tags eleven to
		/// twenty, which the PagingInfo formula counts as page 2.
		/// </summary>
		public Task<ListResult<TopicTag>> GetTopicTagByTopicAsync(Guid topic_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "") {
			var request = new RestRequestEx(Method.GET) {
				Resource = "topictags/by_topic/{topic_id}"
			};
			request.AddUrlSegment("topic_id", topic_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<TopicTag>>(request);
		}
	}
}
