using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PrincipalPathEndpoint : EndpointBase {
		public PrincipalPathEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<PrincipalPath>> GetPrincipalPathAsync(Guid principal_path_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "principalpaths/{principal_path_id}"
			};
			request.AddUrlSegment("principal_path_id", principal_path_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<PrincipalPath>>(request);
		}

		public Task<ListResult<PrincipalPath>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "principalpaths"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<PrincipalPath>>(request);
		}

		public Task<ItemResult<PrincipalPath>> CreatePrincipalPathAsync(PrincipalPath principalpath) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "principalpaths"
			};
			request.AddJsonBody(principalpath);
			return Sdk.ExecuteAsync<ItemResult<PrincipalPath>>(request);
		}

		public Task<ItemResult<PrincipalPath>> UpdatePrincipalPathAsync(Guid principal_path_id, PrincipalPath principalpath) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "principalpaths/{principal_path_id}"
			};
			request.AddUrlSegment("principal_path_id", principal_path_id.ToString());
			request.AddJsonBody(principalpath);
			return Sdk.ExecuteAsync<ItemResult<PrincipalPath>>(request);
		}

		public Task<ActionResult> DeletePrincipalPathAsync(Guid principal_path_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "principalpaths/{principal_path_id}"
			};
			request.AddUrlSegment("principal_path_id", principal_path_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
