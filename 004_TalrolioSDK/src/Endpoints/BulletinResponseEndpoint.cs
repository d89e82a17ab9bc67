/*
 * Wraps the bulletinresponses REST resource in the same way as the bulletin endpoint: each method
 * builds a RestRequestEx, fills path placeholders and query parameters, and returns the task from
 * Sdk.ExecuteAsync. Fetching one response needs both its bulletin id and its own id in the path,
 * while update and delete address it by the response id alone.
 */
namespace Talrolio.SDK.Endpoints {
	using Newtonsoft.Json;
	using RestSharp;
	using System;
	using System.Threading.Tasks;
	using Talrolio.SDK.Models;
	public class BulletinResponseEndpoint : EndpointBase {
		public BulletinResponseEndpoint(TalrolioSDK api) : base(api) {
		}
		public Task<ItemResult<BulletinResponse>> GetBulletinResponseAsync(Guid bulletin_id, Guid bulletin_response_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletinresponses/{bulletin_id}/{bulletin_response_id}"
			};
			// Placeholders are matched by name, so filling bulletin_response_id before bulletin_id
			// still yields the template order: bulletin id, then response id.
			request.AddUrlSegment("bulletin_response_id", bulletin_response_id.ToString());
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<BulletinResponse>>(request);
		}
		/// <summary>
		/// These lists take only skip, take, order_by and descending; unlike the bulletin lists,
		/// there is no keyword, draft or conditioned filter.
		/// </summary>
		public Task<ListResult<BulletinResponse>> GetBulletinResponseByBulletinAsync(Guid bulletin_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletinresponses/by_bulletin/{bulletin_id}"
			};
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<BulletinResponse>>(request);
		}
		public Task<ListResult<BulletinResponse>> GetBulletinResponseByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletinresponses/by_account/{account_id}"
			};
			request.AddUrlSegment("account_id", account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<BulletinResponse>>(request);
		}
		/// <summary>
		/// POSTs the response as a JSON body to the collection route, with no bulletin id in the
		/// path.
		/// </summary>
		public Task<ItemResult<BulletinResponse>> CreateBulletinResponseAsync(BulletinResponse bulletinresponse) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "bulletinresponses"
			};
			request.AddJsonBody(bulletinresponse);
			return Sdk.ExecuteAsync<ItemResult<BulletinResponse>>(request);
		}
		/// <summary>
		/// Update and delete use a one-id path, bulletinresponses/{bulletin_response_id}, unlike
		/// the two-id get.
		/// </summary>
		public Task<ItemResult<BulletinResponse>> UpdateBulletinResponseAsync(Guid bulletin_response_id, BulletinResponse bulletinresponse) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "bulletinresponses/{bulletin_response_id}"
			};
			request.AddUrlSegment("bulletin_response_id", bulletin_response_id.ToString());
			request.AddJsonBody(bulletinresponse);
			return Sdk.ExecuteAsync<ItemResult<BulletinResponse>>(request);
		}
		public Task<ActionResult> DeleteBulletinResponseAsync(Guid bulletin_response_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "bulletinresponses/{bulletin_response_id}"
			};
			request.AddUrlSegment("bulletin_response_id", bulletin_response_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
