using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class TopicTagEndpoint : EndpointBase {
		public TopicTagEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<TopicTag>> GetTopicTagAsync(Guid topic_tag_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "topictags/{topic_tag_id}"
			};
			request.AddUrlSegment("topic_tag_id", topic_tag_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<TopicTag>>(request);
		}

		public Task<ListResult<TopicTag>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "topictags"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<TopicTag>>(request);
		}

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

		public Task<ItemResult<TopicTag>> CreateTopicTagAsync(TopicTag topictag) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "topictags"
			};
			request.AddJsonBody(topictag);
			return Sdk.ExecuteAsync<ItemResult<TopicTag>>(request);
		}

		public Task<ItemResult<TopicTag>> UpdateTopicTagAsync(Guid topic_tag_id, TopicTag topictag) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "topictags/{topic_tag_id}"
			};
			request.AddUrlSegment("topic_tag_id", topic_tag_id.ToString());
			request.AddJsonBody(topictag);
			return Sdk.ExecuteAsync<ItemResult<TopicTag>>(request);
		}

		public Task<ActionResult> DeleteTopicTagAsync(Guid topic_tag_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "topictags/{topic_tag_id}"
			};
			request.AddUrlSegment("topic_tag_id", topic_tag_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
