using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PathEndpoint : EndpointBase {
		public PathEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<Path>> GetPathAsync(Guid path_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "paths/{path_id}"
			};
			request.AddUrlSegment("path_id", path_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Path>>(request);
		}

		public Task<ListResult<Path>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "paths"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Path>>(request);
		}

		public Task<ItemResult<Path>> CreatePathAsync(Path path) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "paths"
			};
			request.AddJsonBody(path);
			return Sdk.ExecuteAsync<ItemResult<Path>>(request);
		}

		public Task<ItemResult<Path>> UpdatePathAsync(Guid path_id, Path path) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "paths/{path_id}"
			};
			request.AddUrlSegment("path_id", path_id.ToString());
			request.AddJsonBody(path);
			return Sdk.ExecuteAsync<ItemResult<Path>>(request);
		}

		public Task<ActionResult> DeletePathAsync(Guid path_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "paths/{path_id}"
			};
			request.AddUrlSegment("path_id", path_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
