using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class TopicDesignationEndpoint : EndpointBase {
		public TopicDesignationEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<TopicDesignation>> GetTopicDesignationAsync(Guid topic_designation_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "topicdesignations/{topic_designation_id}"
			};
			request.AddUrlSegment("topic_designation_id", topic_designation_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<TopicDesignation>>(request);
		}

		public Task<ListResult<TopicDesignation>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "topicdesignations"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<TopicDesignation>>(request);
		}

		public Task<ItemResult<TopicDesignation>> CreateTopicDesignationAsync(TopicDesignation topicdesignation) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "topicdesignations"
			};
			request.AddJsonBody(topicdesignation);
			return Sdk.ExecuteAsync<ItemResult<TopicDesignation>>(request);
		}

		public Task<ItemResult<TopicDesignation>> UpdateTopicDesignationAsync(Guid topic_designation_id, TopicDesignation topicdesignation) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "topicdesignations/{topic_designation_id}"
			};
			request.AddUrlSegment("topic_designation_id", topic_designation_id.ToString());
			request.AddJsonBody(topicdesignation);
			return Sdk.ExecuteAsync<ItemResult<TopicDesignation>>(request);
		}

		public Task<ActionResult> DeleteTopicDesignationAsync(Guid topic_designation_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "topicdesignations/{topic_designation_id}"
			};
			request.AddUrlSegment("topic_designation_id", topic_designation_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
