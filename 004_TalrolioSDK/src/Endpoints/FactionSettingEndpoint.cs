/*
 * Reads and edits faction settings through the remote API, with one RestRequestEx per call sent by
 * Sdk.ExecuteAsync. Settings can be listed two ways. Find sends faction_id as an optional query
 * value on the flat factionsettings path. GetFactionSettingByFactionAsync requires the faction id
 * and puts it in the path. Both list methods send the same skip, take, order_by, descending and
 * keyword values.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class FactionSettingEndpoint : EndpointBase
    {
        public FactionSettingEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<FactionSetting>> GetFactionSettingAsync(Guid faction_setting_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factionsettings/{faction_setting_id}";

            req.AddUrlSegment("faction_setting_id", faction_setting_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<FactionSetting>>(req);
        }


        /// <summary>
        /// Every argument is optional here, and leaving faction_id null still adds the parameter;
        /// the method does no filtering itself and only forwards the values.
        /// </summary>
        public Task<ListResult<FactionSetting>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = default(Guid?))
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factionsettings";

            // On GET these values become query-string pairs; for example Find(skip: 20, take: 5)
            // sends skip=20 and take=5 with an empty order_by and descending false.
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("faction_id", faction_id);
            return Sdk.ExecuteAsync<ListResult<FactionSetting>>(req);
        }


        public Task<ListResult<FactionSetting>> GetFactionSettingByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factionsettings/by_faction/{faction_id}";

            // The faction id is required here and placed in the path, so a caller cannot omit it
            // as it can with Find.
            req.AddUrlSegment("faction_id", faction_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<FactionSetting>>(req);
        }


        public Task<ItemResult<FactionSetting>> CreateFactionSettingAsync(FactionSetting factionsetting)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "factionsettings";

            req.AddJsonBody(factionsetting);

            return Sdk.ExecuteAsync<ItemResult<FactionSetting>>(req);
        }


        /// <summary>
        /// The setting to change is named by faction_setting_id in the path; the body object is
        /// serialized as JSON and sent in full.
        /// </summary>
        public Task<ItemResult<FactionSetting>> UpdateFactionSettingAsync(Guid faction_setting_id, FactionSetting factionsetting)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "factionsettings/{faction_setting_id}";

            req.AddUrlSegment("faction_setting_id", faction_setting_id.ToString());

            req.AddJsonBody(factionsetting);

            return Sdk.ExecuteAsync<ItemResult<FactionSetting>>(req);
        }


        public Task<ActionResult> DeleteFactionSettingAsync(Guid faction_setting_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "factionsettings/{faction_setting_id}";

            req.AddUrlSegment("faction_setting_id", faction_setting_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
