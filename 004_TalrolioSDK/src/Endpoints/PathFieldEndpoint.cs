using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PathFieldEndpoint : EndpointBase {
		public PathFieldEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<PathField>> GetPathFieldAsync(Guid path_field_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "pathfields/{path_field_id}"
			};
			request.AddUrlSegment("path_field_id", path_field_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<PathField>>(request);
		}

		public Task<ListResult<PathField>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "pathfields"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<PathField>>(request);
		}

		public Task<ItemResult<PathField>> CreatePathFieldAsync(PathField pathfield) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "pathfields"
			};
			request.AddJsonBody(pathfield);
			return Sdk.ExecuteAsync<ItemResult<PathField>>(request);
		}

		public Task<ItemResult<PathField>> UpdatePathFieldAsync(Guid path_field_id, PathField pathfield) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "pathfields/{path_field_id}"
			};
			request.AddUrlSegment("path_field_id", path_field_id.ToString());
			request.AddJsonBody(pathfield);
			return Sdk.ExecuteAsync<ItemResult<PathField>>(request);
		}

		public Task<ActionResult> DeletePathFieldAsync(Guid path_field_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "pathfields/{path_field_id}"
			};
			request.AddUrlSegment("path_field_id", path_field_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
