using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class FactionPhraseTranslationEndpoint : EndpointBase {
		public FactionPhraseTranslationEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<FactionPhraseTranslation>> GetFactionPhraseTranslationAsync(Guid faction_phrase_translation_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "factionphrasetranslations/{faction_phrase_translation_id}"
			};
			request.AddUrlSegment("faction_phrase_translation_id", faction_phrase_translation_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<FactionPhraseTranslation>>(request);
		}

		public Task<ListResult<FactionPhraseTranslation>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "factionphrasetranslations"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<FactionPhraseTranslation>>(request);
		}

		public Task<ItemResult<FactionPhraseTranslation>> CreateFactionPhraseTranslationAsync(FactionPhraseTranslation factionphrasetranslation) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "factionphrasetranslations"
			};
			request.AddJsonBody(factionphrasetranslation);
			return Sdk.ExecuteAsync<ItemResult<FactionPhraseTranslation>>(request);
		}

		public Task<ItemResult<FactionPhraseTranslation>> UpdateFactionPhraseTranslationAsync(Guid faction_phrase_translation_id, FactionPhraseTranslation factionphrasetranslation) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "factionphrasetranslations/{faction_phrase_translation_id}"
			};
			request.AddUrlSegment("faction_phrase_translation_id", faction_phrase_translation_id.ToString());
			request.AddJsonBody(factionphrasetranslation);
			return Sdk.ExecuteAsync<ItemResult<FactionPhraseTranslation>>(request);
		}

		public Task<ActionResult> DeleteFactionPhraseTranslationAsync(Guid faction_phrase_translation_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "factionphrasetranslations/{faction_phrase_translation_id}"
			};
			request.AddUrlSegment("faction_phrase_translation_id", faction_phrase_translation_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
