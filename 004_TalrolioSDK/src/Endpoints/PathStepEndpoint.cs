using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PathStepEndpoint : EndpointBase {
		public PathStepEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<PathStep>> GetPathStepAsync(Guid path_step_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "pathsteps/{path_step_id}"
			};
			request.AddUrlSegment("path_step_id", path_step_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<PathStep>>(request);
		}

		public Task<ListResult<PathStep>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "pathsteps"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<PathStep>>(request);
		}

		public Task<ItemResult<PathStep>> CreatePathStepAsync(PathStep pathstep) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "pathsteps"
			};
			request.AddJsonBody(pathstep);
			return Sdk.ExecuteAsync<ItemResult<PathStep>>(request);
		}

		public Task<ItemResult<PathStep>> UpdatePathStepAsync(Guid path_step_id, PathStep pathstep) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "pathsteps/{path_step_id}"
			};
			request.AddUrlSegment("path_step_id", path_step_id.ToString());
			request.AddJsonBody(pathstep);
			return Sdk.ExecuteAsync<ItemResult<PathStep>>(request);
		}

		public Task<ActionResult> DeletePathStepAsync(Guid path_step_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "pathsteps/{path_step_id}"
			};
			request.AddUrlSegment("path_step_id", path_step_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
