using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PrincipalInviteEndpoint : EndpointBase {
		public PrincipalInviteEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<PrincipalInvite>> GetPrincipalInviteAsync(Guid principal_invite_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "principalinvites/{principal_invite_id}"
			};
			request.AddUrlSegment("principal_invite_id", principal_invite_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<PrincipalInvite>>(request);
		}

		public Task<ListResult<PrincipalInvite>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "principalinvites"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<PrincipalInvite>>(request);
		}

		public Task<ItemResult<PrincipalInvite>> CreatePrincipalInviteAsync(PrincipalInvite principalinvite) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "principalinvites"
			};
			request.AddJsonBody(principalinvite);
			return Sdk.ExecuteAsync<ItemResult<PrincipalInvite>>(request);
		}

		public Task<ItemResult<PrincipalInvite>> UpdatePrincipalInviteAsync(Guid principal_invite_id, PrincipalInvite principalinvite) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "principalinvites/{principal_invite_id}"
			};
			request.AddUrlSegment("principal_invite_id", principal_invite_id.ToString());
			request.AddJsonBody(principalinvite);
			return Sdk.ExecuteAsync<ItemResult<PrincipalInvite>>(request);
		}

		public Task<ActionResult> DeletePrincipalInviteAsync(Guid principal_invite_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "principalinvites/{principal_invite_id}"
			};
			request.AddUrlSegment("principal_invite_id", principal_invite_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
