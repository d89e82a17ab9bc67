/*
 * Wraps the "impersonatehistorys" REST resource with get, create, update and delete by id, plus
 * two paged listings keyed by an account. Each call creates a new RestRequestEx, substitutes Guids
 * into the resource template, and adds query values or a JSON body. It returns the task from
 * Sdk.ExecuteAsync without awaiting it, so nothing is shared between calls.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class ImpersonateHistoryEndpoint : EndpointBase
    {
        public ImpersonateHistoryEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<ImpersonateHistory>> GetImpersonateHistoryAsync(Guid impersonate_history_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "impersonatehistorys/{impersonate_history_id}";

            request.AddUrlSegment("impersonate_history_id", impersonate_history_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ImpersonateHistory>>(request);
        }

        /// <summary>
        /// Both listings take a parameter named account_id and fill the same {account_id}
        /// placeholder. Only the route, by_account versus by_accounttarget, sets which relation is
        /// queried, so calling the wrong method sends the same id to the other route.
        /// </summary>
        public Task<ListResult<ImpersonateHistory>> GetImpersonateHistoryByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "impersonatehistorys/by_account/{account_id}";

            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<ImpersonateHistory>>(request);
        }

        /// <summary>
        /// Same paging defaults as the by_account listing (skip=0, take=10, descending false), and
        /// no keyword is sent.
        /// </summary>
        public Task<ListResult<ImpersonateHistory>> GetImpersonateHistoryByAccountTargetAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "impersonatehistorys/by_accounttarget/{account_id}";

            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<ImpersonateHistory>>(request);
        }

        public Task<ItemResult<ImpersonateHistory>> CreateImpersonateHistoryAsync(ImpersonateHistory impersonatehistory)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "impersonatehistorys";

            // The record is serialized as JSON into the POST body; no id appears in the URL.
            request.AddJsonBody(impersonatehistory);
            return Sdk.ExecuteAsync<ItemResult<ImpersonateHistory>>(request);
        }

        /// <summary>
        /// The Guid fills the path and the body carries the record; nothing here checks the two for
        /// agreement.
        /// </summary>
        public Task<ItemResult<ImpersonateHistory>> UpdateImpersonateHistoryAsync(Guid impersonate_history_id, ImpersonateHistory impersonatehistory)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "impersonatehistorys/{impersonate_history_id}";

            request.AddUrlSegment("impersonate_history_id", impersonate_history_id.ToString());
            request.AddJsonBody(impersonatehistory);
            return Sdk.ExecuteAsync<ItemResult<ImpersonateHistory>>(request);
        }

        public Task<ActionResult> DeleteImpersonateHistoryAsync(Guid impersonate_history_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "impersonatehistorys/{impersonate_history_id}";

            // Only the path id is sent, with no body on the DELETE.
            request.AddUrlSegment("impersonate_history_id", impersonate_history_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
