/*
 * Wraps the suzyaccounts REST routes as typed async calls. Each method builds a new request from
 * an HTTP verb, a resource template and its arguments, then returns the task from the shared Sdk
 * executor without awaiting it. Single records come back as ItemResult<SuzyAccount>, pages as
 * ListResult<SuzyAccount>, and the delete as ActionResult. No state is kept between calls, so the
 * methods can run in any order and each call stands alone.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Serialization.Json;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>SDK methods for consuming the SuzyAccount endpoints</summary>
    public class SuzyAccountEndpoint : EndpointBase
    {
        ///<summary>SDK Constructor</summary>
        public SuzyAccountEndpoint(TalrolioSDK api) : base(api) {}

        /// <summary>Get SuzyAccount by ID</summary>
        public Task<ItemResult<SuzyAccount>> GetSuzyAccountAsync(Guid suzy_account_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The {suzy_account_id} token is filled by the AddUrlSegment value with the same name,
            // so the token and the segment name must match exactly.
            request.Resource = "suzyaccounts/{suzy_account_id}";
            // Guid.ToString() gives the hyphenated 36-character form, so
            // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 produces
            // suzyaccounts/3f2504e0-4f89-11d3-9a0c-0305e82c3301.
            request.AddUrlSegment("suzy_account_id", suzy_account_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SuzyAccount>>(request);
        }


        ///<summary>Find all SuzyAccounts by the supplied options</summary>
        public Task<ListResult<SuzyAccount>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? account_id = null) {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "suzyaccounts";
            // Every filter is added whether or not the caller set it, so the defaults are still
            // sent: skip 0, take 10, an empty order_by and keyword, and descending false. No value
            // is checked here, so a negative skip or take reaches the server unchanged.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("account_id", account_id);
            return Sdk.ExecuteAsync<ListResult<SuzyAccount>>(request);
        }

        ///<summary>Get SuzyAccounts by Account</summary>
        public Task<ListResult<SuzyAccount>> GetSuzyAccountByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            // The account is a required path segment here, unlike the optional account_id query
            // value that Find accepts. The paging and sort values below are sent the same way as
            // in Find.
            request.Resource = "suzyaccounts/by_account/{account_id}";
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<SuzyAccount>>(request);
        }

        ///<summary>Create a new SuzyAccount</summary>
        public Task<ItemResult<SuzyAccount>> CreateSuzyAccountAsync(SuzyAccount suzyaccount)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "suzyaccounts";
            // The whole SuzyAccount object is serialized into the JSON body, and the reply is read
            // back as ItemResult<SuzyAccount>.
            request.AddJsonBody(suzyaccount);
            return Sdk.ExecuteAsync<ItemResult<SuzyAccount>>(request);
        }

        ///<summary>Update an existing SuzyAccount by ID</summary>
        public Task<ItemResult<SuzyAccount>> UpdateSuzyAccountAsync(Guid suzy_account_id, SuzyAccount suzyaccount)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "suzyaccounts/{suzy_account_id}";
            // The record to change is chosen only by this path segment. Nothing here reads an id
            // from the body object, so the two can differ.
            request.AddUrlSegment("suzy_account_id", suzy_account_id.ToString());
            request.AddJsonBody(suzyaccount);
            return Sdk.ExecuteAsync<ItemResult<SuzyAccount>>(request);
        }

        ///<summary>Delete (if you have permissions) an existing SuzyAccount by ID</summary>
        public Task<ActionResult> DeleteSuzyAccountAsync(Guid suzy_account_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "suzyaccounts/{suzy_account_id}";
            request.AddUrlSegment("suzy_account_id", suzy_account_id.ToString());
            // Unlike the other calls, this one is typed as a plain ActionResult with no item
            // payload.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
