using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class ThreadResponseEndpoint : EndpointBase {
		public ThreadResponseEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<ThreadResponse>> GetThreadResponseAsync(Guid thread_response_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "threadresponses/{thread_response_id}"
			};
			request.AddUrlSegment("thread_response_id", thread_response_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ThreadResponse>>(request);
		}

		public Task<ListResult<ThreadResponse>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "threadresponses"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<ThreadResponse>>(request);
		}

		public Task<ItemResult<ThreadResponse>> CreateThreadResponseAsync(ThreadResponse threadresponse) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "threadresponses"
			};
			request.AddJsonBody(threadresponse);
			return Sdk.ExecuteAsync<ItemResult<ThreadResponse>>(request);
		}

		public Task<ItemResult<ThreadResponse>> UpdateThreadResponseAsync(Guid thread_response_id, ThreadResponse threadresponse) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "threadresponses/{thread_response_id}"
			};
			request.AddUrlSegment("thread_response_id", thread_response_id.ToString());
			request.AddJsonBody(threadresponse);
			return Sdk.ExecuteAsync<ItemResult<ThreadResponse>>(request);
		}

		public Task<ActionResult> DeleteThreadResponseAsync(Guid thread_response_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "threadresponses/{thread_response_id}"
			};
			request.AddUrlSegment("thread_response_id", thread_response_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
