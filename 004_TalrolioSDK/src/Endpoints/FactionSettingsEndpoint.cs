/*
 * Wraps the faction-settings routes of the remote API. Each method creates a RestRequestEx with an
 * HTTP verb and a resource template, fills the {faction_id} placeholder from the Guid, attaches a
 * JSON body for the two updates, and passes the request to the SDK instance kept by EndpointBase.
 * Nothing is awaited or cached here, and the caller gets the task from ExecuteAsync directly.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using RestSharp;
using Suzy;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
    public class FactionSettingsEndpoint : EndpointBase
    {
        public FactionSettingsEndpoint(TalrolioSDK api) : base(api)
        {
        }
        
        public Task<ListResult<FactionSetting>> GetForDocumentsAsync(Guid faction_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"factionsettings/for_documents/{faction_id}";
            // Guid.ToString() gives the hyphenated 36-character form, so the route becomes
            // for_documents/ followed by 8-4-4-4-12 hex digits.
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ListResult<FactionSetting>>(request);
        }
        
        public Task<ListResult<FactionSetting>> GetForDashboardAsync(Guid faction_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"factionsettings/for_dashboard/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ListResult<FactionSetting>>(request);
        }

        public Task<ListResult<DocumentMap>> UpdateFactionSettingBatchAsync(Guid faction_id, BatchFactionSetting batch)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = @"factionsettings/update_batch/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            // The whole batch object is serialized as the JSON body of the PUT, and the response
            // is read as a list of DocumentMap, not of FactionSetting.
            request.AddJsonBody(batch);
            return Sdk.ExecuteAsync<ListResult<DocumentMap>>(request);
        }
        
        public Task<ActionResult> UpdateDashboardAsync(Guid faction_id, FactionSetting setting)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = @"factionsettings/update_dashboard/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(setting);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
