using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class TopicEndpoint : EndpointBase {
		public TopicEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<Topic>> GetTopicAsync(Guid topic_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "topics/{topic_id}"
			};
			request.AddUrlSegment("topic_id", topic_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Topic>>(request);
		}

		public Task<ListResult<Topic>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "topics"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Topic>>(request);
		}

		public Task<ItemResult<Topic>> CreateTopicAsync(Topic topic) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "topics"
			};
			request.AddJsonBody(topic);
			return Sdk.ExecuteAsync<ItemResult<Topic>>(request);
		}

		public Task<ItemResult<Topic>> UpdateTopicAsync(Guid topic_id, Topic topic) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "topics/{topic_id}"
			};
			request.AddUrlSegment("topic_id", topic_id.ToString());
			request.AddJsonBody(topic);
			return Sdk.ExecuteAsync<ItemResult<Topic>>(request);
		}

		public Task<ActionResult> DeleteTopicAsync(Guid topic_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "topics/{topic_id}"
			};
			request.AddUrlSegment("topic_id", topic_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
