using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Wraps the applabelsettings resource. Settings are listed through Find with an optional app
    /// label filter, or through a by_applabel route.
    /// </summary>
    public class AppLabelSettingEndpoint : EndpointBase
    {
        public AppLabelSettingEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Find a single AppLabelSetting by ID
        /// </summary>
        /// <param name="app_label_setting_id">AppLabelSetting ID</param>
        /// <returns>ItemResult&lt;AppLabelSetting&gt;</returns>
        public Task<ItemResult<AppLabelSetting>> GetAppLabelSettingAsync(Guid app_label_setting_id)
        {
            var request = new RestRequestEx(Method.GET);

            // The placeholder must match the key "app_label_setting_id" given to AddUrlSegment.
            request.Resource = "applabelsettings/{app_label_setting_id}";

            request.AddUrlSegment("app_label_setting_id", app_label_setting_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<AppLabelSetting>>(request);
        }

        /// <summary>
        /// Find a set of AppLabelSettings
        /// </summary>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="keyword">Search here</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <param name="app_label_id">Search Filter: App Label ID</param>
        /// <returns>ListResult&lt;AppLabelSetting&gt;</returns>
        public Task<ListResult<AppLabelSetting>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? app_label_id = null)
        {
            var request = new RestRequestEx(Method.GET);

            // A query-string search across all settings. The order in which parameters are added
            // does not affect the request.
            request.Resource = "applabelsettings";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // A nullable filter. When it is null, how the parameter is sent depends on RestSharp,
            // so unfiltered requests may carry an empty app_label_id.
            request.AddParameter("app_label_id", app_label_id);

            return Sdk.ExecuteAsync<ListResult<AppLabelSetting>>(request);
        }

        /// <summary>
        /// Find a set of AppLabelSettings for a specific AppLabel
        /// </summary>
        /// <param name="app_label_id">AppLabel ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <param name="keyword">Search here</param>
        /// <returns>ListResult&lt;AppLabelSetting&gt;</returns>
        public Task<ListResult<AppLabelSetting>> GetAppLabelSettingByAppLabelAsync(Guid app_label_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);

            // The required-id form of the app label filter. The id is formatted into the path, so
            // Guid.Empty goes out as an all-zero segment.
            request.Resource = "applabelsettings/by_applabel/{app_label_id}";

            request.AddUrlSegment("app_label_id", app_label_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // keyword is sent even when it is empty. Here it comes last in the parameter list,
            // unlike in Find.
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<AppLabelSetting>>(request);
        }

        /// <summary>
        /// Creates a setting through POST to the collection. The response item is what shows any
        /// server-side values.
        /// </summary>
        public Task<ItemResult<AppLabelSetting>> CreateAppLabelSettingAsync(AppLabelSetting applabelsetting)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "applabelsettings";

            request.AddJsonBody(applabelsetting);

            return Sdk.ExecuteAsync<ItemResult<AppLabelSetting>>(request);
        }

        /// <summary>
        /// Update an AppLabelSetting
        /// </summary>
        /// <param name="app_label_setting_id">AppLabelSetting ID</param>
        /// <param name="applabelsetting">Data</param>
        /// <returns>ItemResult&lt;AppLabelSetting&gt;</returns>
        public Task<ItemResult<AppLabelSetting>> UpdateAppLabelSettingAsync(Guid app_label_setting_id, AppLabelSetting applabelsetting)
        {
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "applabelsettings/{app_label_setting_id}";

            // The path id picks the setting to replace with the JSON body.
            request.AddUrlSegment("app_label_setting_id", app_label_setting_id.ToString());

            request.AddJsonBody(applabelsetting);

            return Sdk.ExecuteAsync<ItemResult<AppLabelSetting>>(request);
        }

        /// <summary>
        /// Delete an AppLabelSetting
        /// </summary>
        /// <param name="app_label_setting_id">AppLabelSetting ID</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeleteAppLabelSettingAsync(Guid app_label_setting_id)
        {
            var request = new RestRequestEx(Method.DELETE);

            // DELETE on the item route. The outcome is reported only through ActionResult.
            request.Resource = "applabelsettings/{app_label_setting_id}";

            request.AddUrlSegment("app_label_setting_id", app_label_setting_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
