using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PrincipalRedemptionEndpoint : EndpointBase {
		public PrincipalRedemptionEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<PrincipalRedemption>> GetPrincipalRedemptionAsync(Guid principal_redemption_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "principalredemptions/{principal_redemption_id}"
			};
			request.AddUrlSegment("principal_redemption_id", principal_redemption_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<PrincipalRedemption>>(request);
		}

		public Task<ListResult<PrincipalRedemption>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "principalredemptions"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<PrincipalRedemption>>(request);
		}

		public Task<ListResult<PrincipalRedemption>> GetPrincipalRedemptionByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "") {
			var request = new RestRequestEx(Method.GET) {
				Resource = "principalredemptions/by_principal/{principal_id}"
			};
			request.AddUrlSegment("principal_id", principal_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<PrincipalRedemption>>(request);
		}

		public Task<ItemResult<PrincipalRedemption>> CreatePrincipalRedemptionAsync(PrincipalRedemption principalredemption) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "principalredemptions"
			};
			request.AddJsonBody(principalredemption);
			return Sdk.ExecuteAsync<ItemResult<PrincipalRedemption>>(request);
		}

		public Task<ItemResult<PrincipalRedemption>> UpdatePrincipalRedemptionAsync(Guid principal_redemption_id, PrincipalRedemption principalredemption) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "principalredemptions/{principal_redemption_id}"
			};
			request.AddUrlSegment("principal_redemption_id", principal_redemption_id.ToString());
			request.AddJsonBody(principalredemption);
			return Sdk.ExecuteAsync<ItemResult<PrincipalRedemption>>(request);
		}

		public Task<ActionResult> DeletePrincipalRedemptionAsync(Guid principal_redemption_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "principalredemptions/{principal_redemption_id}"
			};
			request.AddUrlSegment("principal_redemption_id", principal_redemption_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
