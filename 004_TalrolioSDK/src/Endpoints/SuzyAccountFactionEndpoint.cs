/*
 * Exposes the suzyaccountfactions routes, whose records link a SuzyAccount to a faction, as typed
 * async calls that each build one request and hand it to the shared Sdk executor. A record can be
 * reached by its own id. Lists come from three routes: Find, which filters by optional faction and
 * account ids, and two routes that put one of those ids in the path. Create, update and delete
 * follow the same resource paths. Every call builds its request from scratch, so no call depends
 * on an earlier one.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Serialization.Json;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>SDK methods for consuming the SuzyAccountFaction endpoints</summary>
    public class SuzyAccountFactionEndpoint : EndpointBase
    {
        ///<summary>SDK Constructor</summary>
        public SuzyAccountFactionEndpoint(TalrolioSDK api) : base(api) {}

        /// <summary>Get SuzyAccountFaction by ID</summary>
        public Task<ItemResult<SuzyAccountFaction>> GetSuzyAccountFactionAsync(Guid suzy_account_faction_id)
        {
            var request = new RestRequestEx(Method.GET);
            // The template token and the AddUrlSegment name must match character for character, or
            // the braces are not replaced.
            request.Resource = "suzyaccountfactions/{suzy_account_faction_id}";
            request.AddUrlSegment("suzy_account_faction_id", suzy_account_faction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SuzyAccountFaction>>(request);
        }


        ///<summary>Find all SuzyAccountFactions by the supplied options</summary>
        public Task<ListResult<SuzyAccountFaction>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, Guid? suzy_account_id = null) {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "suzyaccountfactions";
            // The paging, sort and keyword values are always added, even at their defaults. The
            // order here differs from the parameter order in the signature, which has no effect
            // because the values are sent by name.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Find adds both faction_id and suzy_account_id, so one call can narrow by either id
            // or by both. The by_faction and by_suzyaccount routes below each fix one of these ids
            // in the path instead.
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("suzy_account_id", suzy_account_id);
            return Sdk.ExecuteAsync<ListResult<SuzyAccountFaction>>(request);
        }

        ///<summary>Get SuzyAccountFactions by Faction</summary>
        public Task<ListResult<SuzyAccountFaction>> GetSuzyAccountFactionByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            // The faction id goes into the path, so this route takes no faction_id query value.
            // The remaining paging and sort values mirror Find.
            request.Resource = "suzyaccountfactions/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<SuzyAccountFaction>>(request);
        }

        ///<summary>Get SuzyAccountFactions by SuzyAccount</summary>
        public Task<ListResult<SuzyAccountFaction>> GetSuzyAccountFactionBySuzyAccountAsync(Guid suzy_account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            // This route mirrors the by_faction route but keys on the account. With id
            // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 the path becomes
            // suzyaccountfactions/by_suzyaccount/3f2504e0-4f89-11d3-9a0c-0305e82c3301.
            request.Resource = "suzyaccountfactions/by_suzyaccount/{suzy_account_id}";
            request.AddUrlSegment("suzy_account_id", suzy_account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<SuzyAccountFaction>>(request);
        }

        ///<summary>Create a new SuzyAccountFaction</summary>
        public Task<ItemResult<SuzyAccountFaction>> CreateSuzyAccountFactionAsync(SuzyAccountFaction suzyaccountfaction)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "suzyaccountfactions";
            // The link record is posted as JSON. The created record comes back inside ItemResult.
            request.AddJsonBody(suzyaccountfaction);
            return Sdk.ExecuteAsync<ItemResult<SuzyAccountFaction>>(request);
        }

        ///<summary>Update an existing SuzyAccountFaction by ID</summary>
        public Task<ItemResult<SuzyAccountFaction>> UpdateSuzyAccountFactionAsync(Guid suzy_account_faction_id, SuzyAccountFaction suzyaccountfaction)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "suzyaccountfactions/{suzy_account_faction_id}";
            // The path id alone selects the record to replace, and the body object is sent as
            // given.
            request.AddUrlSegment("suzy_account_faction_id", suzy_account_faction_id.ToString());
            request.AddJsonBody(suzyaccountfaction);
            return Sdk.ExecuteAsync<ItemResult<SuzyAccountFaction>>(request);
        }

        ///<summary>Delete (if you have permissions) an existing SuzyAccountFaction by ID</summary>
        public Task<ActionResult> DeleteSuzyAccountFactionAsync(Guid suzy_account_faction_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "suzyaccountfactions/{suzy_account_faction_id}";
            // A delete has no record to return, so the result is the untyped ActionResult.
            request.AddUrlSegment("suzy_account_faction_id", suzy_account_faction_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
