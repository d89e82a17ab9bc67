/*
 * Lists one principal's redemptions a page at a time through the SDK's shared request path.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PrincipalRedemptionEndpoint : EndpointBase {
		public PrincipalRedemptionEndpoint(TalrolioSDK api) : base(api) {}

		/// <summary>
		/// The id fills the {principal_id} segment, and the other arguments go along as query
		/// values on this GET, so skip 20 with take 10 asks for the third page of ten.
		/// </summary>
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
	}
}
