/*
 * Client calls for the accounts resource: a single fetch, three paged list queries, create, update
 * and delete. Each method picks an HTTP verb and path template, binds ids into the path and adds
 * paging and filter values as named request parameters. It then hands the request to
 * Sdk.ExecuteAsync and returns that task unawaited. The list calls share one paging shape: skip
 * and take, which default to 0 and 10, plus order_by, descending and keyword.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class AccountEndpoint : EndpointBase {
		public AccountEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<Account>> GetAccountAsync(Guid account_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "accounts/{account_id}"
			};
			request.AddUrlSegment("account_id", account_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Account>>(request);
		}

		/// <summary>
		/// Unlike the by_avatar and by_applabel calls, this search takes the avatar and label ids
		/// as optional parameters rather than path segments, so a single call can combine them with
		/// a keyword. With every default left in place, the request still sends skip=0, take=10, an
		/// empty order_by, descending=false and an empty keyword.
		/// </summary>
		public Task<ListResult<Account>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? asset_id_avatar = null, Guid? app_label_id = null) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "accounts"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("asset_id_avatar", asset_id_avatar);
			request.AddParameter("app_label_id", app_label_id);
			return Sdk.ExecuteAsync<ListResult<Account>>(request);
		}

		public Task<ListResult<Account>> GetAccountByAvatarAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "") {
			var request = new RestRequestEx(Method.GET) {
				Resource = "accounts/by_avatar/{asset_id}"
			};
			// Here the avatar id is required and fixes the path, so this query cannot also filter
			// by app label.
			request.AddUrlSegment("asset_id", asset_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Account>>(request);
		}

		public Task<ListResult<Account>> GetAccountByAppLabelAsync(Guid app_label_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "") {
			var request = new RestRequestEx(Method.GET) {
				Resource = "accounts/by_applabel/{app_label_id}"
			};
			request.AddUrlSegment("app_label_id", app_label_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Account>>(request);
		}

		public Task<ItemResult<Account>> CreateAccountAsync(Account account) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "accounts"
			};
			request.AddJsonBody(account);
			return Sdk.ExecuteAsync<ItemResult<Account>>(request);
		}

		public Task<ItemResult<Account>> UpdateAccountAsync(Guid account_id, Account account) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "accounts/{account_id}"
			};
			// The id goes into the path and the full Account goes into the body as JSON. The two
			// are bound separately and nothing here checks that they agree.
			request.AddUrlSegment("account_id", account_id.ToString());
			request.AddJsonBody(account);
			return Sdk.ExecuteAsync<ItemResult<Account>>(request);
		}

		public Task<ActionResult> DeleteAccountAsync(Guid account_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "accounts/{account_id}"
			};
			request.AddUrlSegment("account_id", account_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

	}
}
