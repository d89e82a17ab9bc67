/*
 * Wraps the accountassets REST resource in four calls that read, create, replace and delete one
 * asset by id. Each method builds a RestRequestEx with a path template and fills in the template
 * and any JSON body. It then returns the task from Sdk.ExecuteAsync without awaiting it, so the
 * caller awaits the result.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class AccountAssetEndpoint : EndpointBase {
		public AccountAssetEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<AccountAsset>> GetAccountAssetAsync(Guid asset_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "accountassets/{asset_id}"
			};
			// AddUrlSegment replaces the {asset_id} token with the Guid in its default hyphenated
			// 36-character form, so the token name must match the Resource template exactly.
			request.AddUrlSegment("asset_id", asset_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<AccountAsset>>(request);
		}

		public Task<ItemResult<AccountAsset>> CreateAccountAssetAsync(AccountAsset accountasset) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "accountassets"
			};
			request.AddJsonBody(accountasset);
			return Sdk.ExecuteAsync<ItemResult<AccountAsset>>(request);
		}

		public Task<ItemResult<AccountAsset>> UpdateAccountAssetAsync(Guid asset_id, AccountAsset accountasset) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "accountassets/{asset_id}"
			};
			request.AddUrlSegment("asset_id", asset_id.ToString());
			request.AddJsonBody(accountasset);
			return Sdk.ExecuteAsync<ItemResult<AccountAsset>>(request);
		}

		public Task<ActionResult> DeleteAccountAssetAsync(Guid asset_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "accountassets/{asset_id}"
			};
			request.AddUrlSegment("asset_id", asset_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

	}
}
