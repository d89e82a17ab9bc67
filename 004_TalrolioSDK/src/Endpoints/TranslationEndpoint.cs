using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class TranslationEndpoint : EndpointBase {
		public TranslationEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<Translation>> GetTranslationAsync(Guid translation_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "translations/{translation_id}"
			};
			request.AddUrlSegment("translation_id", translation_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Translation>>(request);
		}

		public Task<ListResult<Translation>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "translations"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Translation>>(request);
		}

		public Task<ItemResult<Translation>> CreateTranslationAsync(Translation translation) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "translations"
			};
			request.AddJsonBody(translation);
			return Sdk.ExecuteAsync<ItemResult<Translation>>(request);
		}

		public Task<ItemResult<Translation>> UpdateTranslationAsync(Guid translation_id, Translation translation) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "translations/{translation_id}"
			};
			request.AddUrlSegment("translation_id", translation_id.ToString());
			request.AddJsonBody(translation);
			return Sdk.ExecuteAsync<ItemResult<Translation>>(request);
		}

		public Task<ActionResult> DeleteTranslationAsync(Guid translation_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "translations/{translation_id}"
			};
			request.AddUrlSegment("translation_id", translation_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
