/*
 * Wraps the faction-account resource of the remote HTTP API as typed C# calls. Each method builds
 * one RestRequestEx with an HTTP verb and a resource path template, then fills the template's
 * placeholders and any query or JSON body data. It then passes the request to Sdk.ExecuteAsync.
 * The class keeps no state between calls, so the methods can be called in any order. The two list
 * lookups share the same skip, take, order_by and descending paging arguments.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class FactionAccountEndpoint : EndpointBase
    {
        /// <summary>
        /// Only forwards api to EndpointBase; this class declares no fields of its own.
        /// </summary>
        public FactionAccountEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<FactionAccount>> GetFactionAccountAsync(Guid faction_account_id)
        {
            var req = new RestRequestEx(Method.GET);
            // The {faction_account_id} text is a placeholder that the AddUrlSegment call below
            // fills, so the two names must match exactly or the value is not substituted.
            req.Resource = "factionaccounts/{faction_account_id}";

            // Guid.ToString() gives the default hyphenated 32-digit form, so the path becomes
            // factionaccounts/ followed by that text.
            req.AddUrlSegment("faction_account_id", faction_account_id.ToString());

            // The method is not async; it returns the ExecuteAsync task itself and leaves the
            // await to the caller.
            return Sdk.ExecuteAsync<ItemResult<FactionAccount>>(req);
        }


        public Task<ListResult<FactionAccount>> GetFactionAccountByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factionaccounts/by_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            // All four paging values are added even at their defaults; with no arguments the query
            // carries skip=0, take=10, an empty order_by and descending set to false.
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FactionAccount>>(req);
        }


        public Task<ListResult<FactionAccount>> GetFactionAccountByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factionaccounts/by_account/{account_id}";

            req.AddUrlSegment("account_id", account_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<FactionAccount>>(req);
        }


        public Task<ItemResult<FactionAccount>> CreateFactionAccountAsync(FactionAccount factionaccount)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "factionaccounts";

            req.AddJsonBody(factionaccount);

            return Sdk.ExecuteAsync<ItemResult<FactionAccount>>(req);
        }


        public Task<ItemResult<FactionAccount>> UpdateFactionAccountAsync(Guid faction_account_id, FactionAccount factionaccount)
        {
            // The record is chosen by the id in the path, which comes from the argument rather
            // than from the body object, so the two can differ.
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "factionaccounts/{faction_account_id}";

            req.AddUrlSegment("faction_account_id", faction_account_id.ToString());

            req.AddJsonBody(factionaccount);

            return Sdk.ExecuteAsync<ItemResult<FactionAccount>>(req);
        }


        public Task<ActionResult> DeleteFactionAccountAsync(Guid faction_account_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "factionaccounts/{faction_account_id}";

            req.AddUrlSegment("faction_account_id", faction_account_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
