/*
 * Lists bulletin categories for one faction, one page at a time. The faction id fills the path,
 * skip and take default to 0 and 10, and order_by and descending are sent as parameters. The
 * request goes through Sdk.ExecuteAsync, whose task is returned unawaited.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class BulletinCategoriesEndpoint : EndpointBase {
		public BulletinCategoriesEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ListResult<BulletinCategory>> GetBulletinCategoryForFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletincategorys/for_faction/{faction_id}"
			};
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<BulletinCategory>>(request);
		}

	}
}
