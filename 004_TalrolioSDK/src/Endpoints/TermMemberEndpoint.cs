using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class TermMemberEndpoint : EndpointBase {
		public TermMemberEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<TermMember>> GetTermMemberAsync(Guid term_member_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "termmembers/{term_member_id}"
			};
			request.AddUrlSegment("term_member_id", term_member_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<TermMember>>(request);
		}

		public Task<ListResult<TermMember>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "termmembers"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<TermMember>>(request);
		}

		public Task<ItemResult<TermMember>> CreateTermMemberAsync(TermMember termmember) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "termmembers"
			};
			request.AddJsonBody(termmember);
			return Sdk.ExecuteAsync<ItemResult<TermMember>>(request);
		}

		public Task<ItemResult<TermMember>> UpdateTermMemberAsync(Guid term_member_id, TermMember termmember) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "termmembers/{term_member_id}"
			};
			request.AddUrlSegment("term_member_id", term_member_id.ToString());
			request.AddJsonBody(termmember);
			return Sdk.ExecuteAsync<ItemResult<TermMember>>(request);
		}

		public Task<ActionResult> DeleteTermMemberAsync(Guid term_member_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "termmembers/{term_member_id}"
			};
			request.AddUrlSegment("term_member_id", term_member_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
