/*
 * Wraps the managers REST resource as async request builders. Each method creates a RestRequestEx,
 * adds a path segment, parameters or a JSON body, and awaits Sdk.ExecuteAsync, yielding ItemResult
 * of Manager, ListResult of Manager or ActionResult for delete. Find takes faction and account as
 * optional filters, while the by_faction and by_account calls put the required id in the path.
 * Calls share no state.
 */
#nullable enable
#pragma warning disable

using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// No fields; every member builds and sends its own request.
    /// </summary>
    public class ManagerEndpoint : EndpointBase
    {
        public ManagerEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// GetManager
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Manager>> GetManagerAsync(Guid manager_id)
        {
            // AddUrlSegment replaces {manager_id} in the resource with the Guid's hyphenated text.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "managers/{manager_id}";
            
            request.AddUrlSegment("manager_id", manager_id.ToString());

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Manager>>(request, default);
        }

        /// <summary>
        /// Find
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.Manager>> Find(int skip = 0, int take = 10, string? keyword = "", string? order_by = "", bool descending = false, Guid? faction_id = default, Guid? account_id = default)
        {
            // Both id filters are optional here; with no arguments the request asks for skip 0,
            // take 10 with empty sort and keyword and two null ids.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "managers";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The nullable ids are added even when null, leaving their encoding to the request
            // type.
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("account_id", account_id);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Manager>>(request, default);
        }

        /// <summary>
        /// GetManagerByFaction
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.Manager>> GetManagerByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false, string? keyword = "")
        {
            // Requires a faction id and puts it in the path; paging, sorting and keyword default
            // as in Find but come in a different parameter order.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "managers/by_faction/{faction_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Manager>>(request, default);
        }

        /// <summary>
        /// GetManagerByAccount
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.Manager>> GetManagerByAccountAsync(Guid account_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false, string? keyword = "")
        {
            // Same shape as the faction lookup, keyed by the account id in the path.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "managers/by_account/{account_id}";
            
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Manager>>(request, default);
        }

        /// <summary>
        /// CreateManager
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Manager>> CreateManagerAsync(Talrolio.SDK.Models.Manager manager)
        {
            // POSTs the manager model as the JSON body to the collection path.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "managers";
            request.AddJsonBody(manager);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Manager>>(request, default);
        }

        /// <summary>
        /// UpdateManager
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Manager>> UpdateManagerAsync(Guid manager_id, Talrolio.SDK.Models.Manager manager)
        {
            // PUTs the model to the item path; the path id and body are sent as given without any
            // comparison.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "managers/{manager_id}";
            
            request.AddUrlSegment("manager_id", manager_id.ToString());
            request.AddJsonBody(manager);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Manager>>(request, default);
        }

        /// <summary>
        /// DeleteManager
        /// </summary>
        public async Task<Talrolio.SDK.ActionResult> DeleteManagerAsync(Guid manager_id)
        {
            // DELETE with no body, returning an ActionResult rather than the manager.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "managers/{manager_id}";
            
            request.AddUrlSegment("manager_id", manager_id.ToString());

            return await Sdk.ExecuteAsync<ActionResult>(request, default);
        }
    }
}
