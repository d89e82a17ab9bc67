using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PathTitleEndpoint : EndpointBase {
		public PathTitleEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<PathTitle>> GetPathTitleAsync(Guid path_title_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "pathtitles/{path_title_id}"
			};
			request.AddUrlSegment("path_title_id", path_title_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<PathTitle>>(request);
		}

		public Task<ListResult<PathTitle>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "pathtitles"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<PathTitle>>(request);
		}

		public Task<ItemResult<PathTitle>> CreatePathTitleAsync(PathTitle pathtitle) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "pathtitles"
			};
			request.AddJsonBody(pathtitle);
			return Sdk.ExecuteAsync<ItemResult<PathTitle>>(request);
		}

		public Task<ItemResult<PathTitle>> UpdatePathTitleAsync(Guid path_title_id, PathTitle pathtitle) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "pathtitles/{path_title_id}"
			};
			request.AddUrlSegment("path_title_id", path_title_id.ToString());
			request.AddJsonBody(pathtitle);
			return Sdk.ExecuteAsync<ItemResult<PathTitle>>(request);
		}

		public Task<ActionResult> DeletePathTitleAsync(Guid path_title_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "pathtitles/{path_title_id}"
			};
			request.AddUrlSegment("path_title_id", path_title_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
