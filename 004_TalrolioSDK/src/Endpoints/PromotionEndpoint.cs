using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class PromotionEndpoint : EndpointBase {
		public PromotionEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<Promotion>> GetPromotionAsync(Guid promotion_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "promotions/{promotion_id}"
			};
			request.AddUrlSegment("promotion_id", promotion_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Promotion>>(request);
		}

		public Task<ListResult<Promotion>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "promotions"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Promotion>>(request);
		}

		public Task<ItemResult<Promotion>> CreatePromotionAsync(Promotion promotion) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "promotions"
			};
			request.AddJsonBody(promotion);
			return Sdk.ExecuteAsync<ItemResult<Promotion>>(request);
		}

		public Task<ItemResult<Promotion>> UpdatePromotionAsync(Guid promotion_id, Promotion promotion) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "promotions/{promotion_id}"
			};
			request.AddUrlSegment("promotion_id", promotion_id.ToString());
			request.AddJsonBody(promotion);
			return Sdk.ExecuteAsync<ItemResult<Promotion>>(request);
		}

		public Task<ActionResult> DeletePromotionAsync(Guid promotion_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "promotions/{promotion_id}"
			};
			request.AddUrlSegment("promotion_id", promotion_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
