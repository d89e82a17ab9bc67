using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class ThreadEndpoint : EndpointBase {
		public ThreadEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<Thread>> GetThreadAsync(Guid thread_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "threads/{thread_id}"
			};
			request.AddUrlSegment("thread_id", thread_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Thread>>(request);
		}

		public Task<ListResult<Thread>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "threads"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Thread>>(request);
		}

		public Task<ItemResult<Thread>> CreateThreadAsync(Thread thread) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "threads"
			};
			request.AddJsonBody(thread);
			return Sdk.ExecuteAsync<ItemResult<Thread>>(request);
		}

		public Task<ItemResult<Thread>> UpdateThreadAsync(Guid thread_id, Thread thread) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "threads/{thread_id}"
			};
			request.AddUrlSegment("thread_id", thread_id.ToString());
			request.AddJsonBody(thread);
			return Sdk.ExecuteAsync<ItemResult<Thread>>(request);
		}

		public Task<ActionResult> DeleteThreadAsync(Guid thread_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "threads/{thread_id}"
			};
			request.AddUrlSegment("thread_id", thread_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
