using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class ProcedureCategoryEndpoint : EndpointBase {
		public ProcedureCategoryEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<ProcedureCategory>> GetProcedureCategoryAsync(Guid procedure_category_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "procedurecategorys/{procedure_category_id}"
			};
			request.AddUrlSegment("procedure_category_id", procedure_category_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ProcedureCategory>>(request);
		}

		public Task<ListResult<ProcedureCategory>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "procedurecategorys"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<ProcedureCategory>>(request);
		}

		public Task<ItemResult<ProcedureCategory>> CreateProcedureCategoryAsync(ProcedureCategory procedurecategory) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "procedurecategorys"
			};
			request.AddJsonBody(procedurecategory);
			return Sdk.ExecuteAsync<ItemResult<ProcedureCategory>>(request);
		}

		public Task<ItemResult<ProcedureCategory>> UpdateProcedureCategoryAsync(Guid procedure_category_id, ProcedureCategory procedurecategory) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "procedurecategorys/{procedure_category_id}"
			};
			request.AddUrlSegment("procedure_category_id", procedure_category_id.ToString());
			request.AddJsonBody(procedurecategory);
			return Sdk.ExecuteAsync<ItemResult<ProcedureCategory>>(request);
		}

		public Task<ActionResult> DeleteProcedureCategoryAsync(Guid procedure_category_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "procedurecategorys/{procedure_category_id}"
			};
			request.AddUrlSegment("procedure_category_id", procedure_category_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
