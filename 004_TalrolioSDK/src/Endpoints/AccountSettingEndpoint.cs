/*
 * Wraps the accountsettings resource. It gets, updates and deletes one setting by its own id,
 * creates a setting from a JSON body, and pages through the settings that belong to one account.
 * Each call builds a new request and passes it to Sdk.ExecuteAsync, and the resulting task is
 * returned as is. The methods keep no state of their own between calls.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class AccountSettingEndpoint : EndpointBase {
		public AccountSettingEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<AccountSetting>> GetAccountSettingAsync(Guid account_setting_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "accountsettings/{account_setting_id}"
			};
			request.AddUrlSegment("account_setting_id", account_setting_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<AccountSetting>>(request);
		}

		/// <summary>
		/// The owning account's id is part of the path, not a filter. skip and take default to 0
		/// and 10, and order_by defaults to an empty string that is still sent as a parameter.
		/// Unlike the account list queries, this call has no keyword parameter.
		/// </summary>
		public Task<ListResult<AccountSetting>> GetAccountSettingByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "accountsettings/by_account/{account_id}"
			};
			request.AddUrlSegment("account_id", account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<AccountSetting>>(request);
		}

		public Task<ItemResult<AccountSetting>> CreateAccountSettingAsync(AccountSetting accountsetting) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "accountsettings"
			};
			request.AddJsonBody(accountsetting);
			return Sdk.ExecuteAsync<ItemResult<AccountSetting>>(request);
		}

		public Task<ItemResult<AccountSetting>> UpdateAccountSettingAsync(Guid account_setting_id, AccountSetting accountsetting) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "accountsettings/{account_setting_id}"
			};
			request.AddUrlSegment("account_setting_id", account_setting_id.ToString());
			request.AddJsonBody(accountsetting);
			return Sdk.ExecuteAsync<ItemResult<AccountSetting>>(request);
		}

		public Task<ActionResult> DeleteAccountSettingAsync(Guid account_setting_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "accountsettings/{account_setting_id}"
			};
			request.AddUrlSegment("account_setting_id", account_setting_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

	}
}
