using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class TermEndpoint : EndpointBase {
		public TermEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<Term>> GetTermAsync(Guid term_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "terms/{term_id}"
			};
			request.AddUrlSegment("term_id", term_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Term>>(request);
		}

		public Task<ListResult<Term>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "terms"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Term>>(request);
		}

		public Task<ItemResult<Term>> CreateTermAsync(Term term) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "terms"
			};
			request.AddJsonBody(term);
			return Sdk.ExecuteAsync<ItemResult<Term>>(request);
		}

		public Task<ItemResult<Term>> UpdateTermAsync(Guid term_id, Term term) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "terms/{term_id}"
			};
			request.AddUrlSegment("term_id", term_id.ToString());
			request.AddJsonBody(term);
			return Sdk.ExecuteAsync<ItemResult<Term>>(request);
		}

		public Task<ActionResult> DeleteTermAsync(Guid term_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "terms/{term_id}"
			};
			request.AddUrlSegment("term_id", term_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
