using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class BulletinTranslationEndpoint : EndpointBase {
		public BulletinTranslationEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<BulletinTranslation>> GetBulletinTranslationAsync(Guid bulletin_translation_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletintranslations/{bulletin_translation_id}"
			};
			request.AddUrlSegment("bulletin_translation_id", bulletin_translation_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<BulletinTranslation>>(request);
		}

		public Task<ListResult<BulletinTranslation>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletintranslations"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<BulletinTranslation>>(request);
		}

		public Task<ItemResult<BulletinTranslation>> CreateBulletinTranslationAsync(BulletinTranslation bulletintranslation) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "bulletintranslations"
			};
			request.AddJsonBody(bulletintranslation);
			return Sdk.ExecuteAsync<ItemResult<BulletinTranslation>>(request);
		}

		public Task<ItemResult<BulletinTranslation>> UpdateBulletinTranslationAsync(Guid bulletin_translation_id, BulletinTranslation bulletintranslation) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "bulletintranslations/{bulletin_translation_id}"
			};
			request.AddUrlSegment("bulletin_translation_id", bulletin_translation_id.ToString());
			request.AddJsonBody(bulletintranslation);
			return Sdk.ExecuteAsync<ItemResult<BulletinTranslation>>(request);
		}

		public Task<ActionResult> DeleteBulletinTranslationAsync(Guid bulletin_translation_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "bulletintranslations/{bulletin_translation_id}"
			};
			request.AddUrlSegment("bulletin_translation_id", bulletin_translation_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
