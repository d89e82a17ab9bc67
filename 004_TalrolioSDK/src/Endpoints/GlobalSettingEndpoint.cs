using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class GlobalSettingEndpoint : EndpointBase {
		public GlobalSettingEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<GlobalSetting>> GetGlobalSettingAsync(Guid global_setting_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "globalsettings/{global_setting_id}"
			};
			request.AddUrlSegment("global_setting_id", global_setting_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<GlobalSetting>>(request);
		}

		public Task<ListResult<GlobalSetting>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "globalsettings"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<GlobalSetting>>(request);
		}

		public Task<ItemResult<GlobalSetting>> CreateGlobalSettingAsync(GlobalSetting globalsetting) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "globalsettings"
			};
			request.AddJsonBody(globalsetting);
			return Sdk.ExecuteAsync<ItemResult<GlobalSetting>>(request);
		}

		public Task<ItemResult<GlobalSetting>> UpdateGlobalSettingAsync(Guid global_setting_id, GlobalSetting globalsetting) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "globalsettings/{global_setting_id}"
			};
			request.AddUrlSegment("global_setting_id", global_setting_id.ToString());
			request.AddJsonBody(globalsetting);
			return Sdk.ExecuteAsync<ItemResult<GlobalSetting>>(request);
		}

		public Task<ActionResult> DeleteGlobalSettingAsync(Guid global_setting_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "globalsettings/{global_setting_id}"
			};
			request.AddUrlSegment("global_setting_id", global_setting_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
