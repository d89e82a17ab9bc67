/*
 * Wraps the loginhistorys REST resource as async calls that each build one RestRequestEx and await
 * Sdk.ExecuteAsync. Single records return ItemResult of LoginHistory, the per-account listing
 * returns ListResult, and delete returns ActionResult. There is no general search here: listing
 * always needs an account id, and nothing is shared between calls.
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
    public class LoginHistoryEndpoint : EndpointBase
    {
        public LoginHistoryEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// GetLoginHistory
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.LoginHistory>> GetLoginHistoryAsync(Guid history_id)
        {
            // The history id fills the {history_id} placeholder, and the path uses the resource
            // name exactly as written here.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "loginhistorys/{history_id}";
            
            request.AddUrlSegment("history_id", history_id.ToString());

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.LoginHistory>>(request, default);
        }

        /// <summary>
        /// GetLoginHistoryByAccount
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.LoginHistory>> GetLoginHistoryByAccountAsync(Guid account_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false)
        {
            // Lists one account's records; unlike the other list calls in these endpoints it takes
            // no keyword, so only skip, take, order_by and descending are added, with default
            // values 0, 10, empty and false.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "loginhistorys/by_account/{account_id}";
            
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.LoginHistory>>(request, default);
        }

        /// <summary>
        /// CreateLoginHistory
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.LoginHistory>> CreateLoginHistoryAsync(Talrolio.SDK.Models.LoginHistory loginhistory)
        {
            // POSTs the record as the JSON body to the collection path without any path segment.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "loginhistorys";
            request.AddJsonBody(loginhistory);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.LoginHistory>>(request, default);
        }

        /// <summary>
        /// UpdateLoginHistory
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.LoginHistory>> UpdateLoginHistoryAsync(Guid history_id, Talrolio.SDK.Models.LoginHistory loginhistory)
        {
            // The path id and body go out as given; nothing here ties them together.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "loginhistorys/{history_id}";
            
            request.AddUrlSegment("history_id", history_id.ToString());
            request.AddJsonBody(loginhistory);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.LoginHistory>>(request, default);
        }

        /// <summary>
        /// DeleteLoginHistory
        /// </summary>
        public async Task<Talrolio.SDK.ActionResult> DeleteLoginHistoryAsync(Guid history_id)
        {
            // DELETE with no body, returning an ActionResult instead of the record.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "loginhistorys/{history_id}";
            
            request.AddUrlSegment("history_id", history_id.ToString());

            return await Sdk.ExecuteAsync<ActionResult>(request, default);
        }
    }
}
