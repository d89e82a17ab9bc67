using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PrincipalFriendRequestEndpoint : EndpointBase {
		public PrincipalFriendRequestEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<PrincipalFriendRequest>> GetPrincipalFriendRequestAsync(Guid principal_friend_request_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "principalfriendrequests/{principal_friend_request_id}"
			};
			request.AddUrlSegment("principal_friend_request_id", principal_friend_request_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<PrincipalFriendRequest>>(request);
		}

		public Task<ListResult<PrincipalFriendRequest>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "principalfriendrequests"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<PrincipalFriendRequest>>(request);
		}

		public Task<ItemResult<PrincipalFriendRequest>> CreatePrincipalFriendRequestAsync(PrincipalFriendRequest principalfriendrequest) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "principalfriendrequests"
			};
			request.AddJsonBody(principalfriendrequest);
			return Sdk.ExecuteAsync<ItemResult<PrincipalFriendRequest>>(request);
		}

		public Task<ItemResult<PrincipalFriendRequest>> UpdatePrincipalFriendRequestAsync(Guid principal_friend_request_id, PrincipalFriendRequest principalfriendrequest) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "principalfriendrequests/{principal_friend_request_id}"
			};
			request.AddUrlSegment("principal_friend_request_id", principal_friend_request_id.ToString());
			request.AddJsonBody(principalfriendrequest);
			return Sdk.ExecuteAsync<ItemResult<PrincipalFriendRequest>>(request);
		}

		public Task<ActionResult> DeletePrincipalFriendRequestAsync(Guid principal_friend_request_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "principalfriendrequests/{principal_friend_request_id}"
			};
			request.AddUrlSegment("principal_friend_request_id", principal_friend_request_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
