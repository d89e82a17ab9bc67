using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PostEndpoint : EndpointBase {
		public PostEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<Post>> GetPostAsync(Guid post_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "posts/{post_id}"
			};
			request.AddUrlSegment("post_id", post_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Post>>(request);
		}

		public Task<ListResult<Post>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "posts"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Post>>(request);
		}

		public Task<ItemResult<Post>> CreatePostAsync(Post post) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "posts"
			};
			request.AddJsonBody(post);
			return Sdk.ExecuteAsync<ItemResult<Post>>(request);
		}

		public Task<ItemResult<Post>> UpdatePostAsync(Guid post_id, Post post) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "posts/{post_id}"
			};
			request.AddUrlSegment("post_id", post_id.ToString());
			request.AddJsonBody(post);
			return Sdk.ExecuteAsync<ItemResult<Post>>(request);
		}

		public Task<ActionResult> DeletePostAsync(Guid post_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "posts/{post_id}"
			};
			request.AddUrlSegment("post_id", post_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
