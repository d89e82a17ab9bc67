using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class TopicResponseEndpoint : EndpointBase {
		public TopicResponseEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<TopicResponse>> GetTopicResponseAsync(Guid topic_response_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "topicresponses/{topic_response_id}"
			};
			request.AddUrlSegment("topic_response_id", topic_response_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<TopicResponse>>(request);
		}

		public Task<ListResult<TopicResponse>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "topicresponses"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<TopicResponse>>(request);
		}

		public Task<ItemResult<TopicResponse>> CreateTopicResponseAsync(TopicResponse topicresponse) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "topicresponses"
			};
			request.AddJsonBody(topicresponse);
			return Sdk.ExecuteAsync<ItemResult<TopicResponse>>(request);
		}

		public Task<ItemResult<TopicResponse>> UpdateTopicResponseAsync(Guid topic_response_id, TopicResponse topicresponse) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "topicresponses/{topic_response_id}"
			};
			request.AddUrlSegment("topic_response_id", topic_response_id.ToString());
			request.AddJsonBody(topicresponse);
			return Sdk.ExecuteAsync<ItemResult<TopicResponse>>(request);
		}

		public Task<ActionResult> DeleteTopicResponseAsync(Guid topic_response_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "topicresponses/{topic_response_id}"
			};
			request.AddUrlSegment("topic_response_id", topic_response_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
