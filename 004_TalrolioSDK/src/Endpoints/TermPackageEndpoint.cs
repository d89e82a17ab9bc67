using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class TermPackageEndpoint : EndpointBase {
		public TermPackageEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<TermPackage>> GetTermPackageAsync(Guid term_package_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "termpackages/{term_package_id}"
			};
			request.AddUrlSegment("term_package_id", term_package_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<TermPackage>>(request);
		}

		public Task<ListResult<TermPackage>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "termpackages"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<TermPackage>>(request);
		}

		public Task<ItemResult<TermPackage>> CreateTermPackageAsync(TermPackage termpackage) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "termpackages"
			};
			request.AddJsonBody(termpackage);
			return Sdk.ExecuteAsync<ItemResult<TermPackage>>(request);
		}

		public Task<ItemResult<TermPackage>> UpdateTermPackageAsync(Guid term_package_id, TermPackage termpackage) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "termpackages/{term_package_id}"
			};
			request.AddUrlSegment("term_package_id", term_package_id.ToString());
			request.AddJsonBody(termpackage);
			return Sdk.ExecuteAsync<ItemResult<TermPackage>>(request);
		}

		public Task<ActionResult> DeleteTermPackageAsync(Guid term_package_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "termpackages/{term_package_id}"
			};
			request.AddUrlSegment("term_package_id", term_package_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
