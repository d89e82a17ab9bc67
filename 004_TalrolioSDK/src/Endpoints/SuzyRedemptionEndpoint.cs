/*
 * Wraps the suzyredemptions routes as typed async calls, each of which builds one request and
 * returns the shared Sdk executor's task unawaited. Redemptions can be filtered in more ways than
 * the other Suzy endpoints allow. Find accepts optional faction, account and offer ids plus a
 * status. Three routes each fix one of those ids in the path and keep the status filter as a query
 * value. Single records are read, created, replaced and deleted by id. Each call is independent
 * and keeps no state.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Serialization.Json;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>SDK methods for consuming the SuzyRedemption endpoints</summary>
    public class SuzyRedemptionEndpoint : EndpointBase
    {
        ///<summary>SDK Constructor</summary>
        public SuzyRedemptionEndpoint(TalrolioSDK api) : base(api) {}

        /// <summary>Get SuzyRedemption by ID</summary>
        public Task<ItemResult<SuzyRedemption>> GetSuzyRedemptionAsync(Guid suzy_redemption_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "suzyredemptions/{suzy_redemption_id}";
            request.AddUrlSegment("suzy_redemption_id", suzy_redemption_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SuzyRedemption>>(request);
        }


        ///<summary>Find all SuzyRedemptions by the supplied options</summary>
        public Task<ListResult<SuzyRedemption>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, Guid? suzy_account_id = null, Guid? suzy_offer_id = null, SuzyRedemptionStatus? suzy_redemption_status = null) {
            // Find adds all nine query values on every call. Any combination of the three optional
            // ids and the status can therefore narrow one request.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "suzyredemptions";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("suzy_account_id", suzy_account_id);
            request.AddParameter("suzy_offer_id", suzy_offer_id);
            // suzy_redemption_status is a nullable SuzyRedemptionStatus, so it is added like the
            // nullable id filters. It is the only enum-typed filter in these endpoints.
            request.AddParameter("suzy_redemption_status", suzy_redemption_status);
            return Sdk.ExecuteAsync<ListResult<SuzyRedemption>>(request);
        }

        ///<summary>Get SuzyRedemptions by Faction</summary>
        public Task<ListResult<SuzyRedemption>> GetSuzyRedemptionByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", SuzyRedemptionStatus? suzy_redemption_status = null)
        {
            var request = new RestRequestEx(Method.GET);
            // The faction is fixed by the path here. The status filter and the paging, sort and
            // keyword values from Find remain as query values.
            request.Resource = "suzyredemptions/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("suzy_redemption_status", suzy_redemption_status);
            return Sdk.ExecuteAsync<ListResult<SuzyRedemption>>(request);
        }

        ///<summary>Get SuzyRedemptions by SuzyAccount</summary>
        public Task<ListResult<SuzyRedemption>> GetSuzyRedemptionBySuzyAccountAsync(Guid suzy_account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", SuzyRedemptionStatus? suzy_redemption_status = null)
        {
            var request = new RestRequestEx(Method.GET);
            // This route is the same as by_faction but keys on the account id. For example,
            // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 yields
            // suzyredemptions/by_suzyaccount/3f2504e0-4f89-11d3-9a0c-0305e82c3301.
            request.Resource = "suzyredemptions/by_suzyaccount/{suzy_account_id}";
            request.AddUrlSegment("suzy_account_id", suzy_account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("suzy_redemption_status", suzy_redemption_status);
            return Sdk.ExecuteAsync<ListResult<SuzyRedemption>>(request);
        }

        ///<summary>Get SuzyRedemptions by SuzyOffer</summary>
        public Task<ListResult<SuzyRedemption>> GetSuzyRedemptionBySuzyOfferAsync(Guid suzy_offer_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", SuzyRedemptionStatus? suzy_redemption_status = null)
        {
            var request = new RestRequestEx(Method.GET);
            // This is the third path-keyed listing, by offer id. Its query values match the other
            // two routes.
            request.Resource = "suzyredemptions/by_suzyoffer/{suzy_offer_id}";
            request.AddUrlSegment("suzy_offer_id", suzy_offer_id.ToString());
            // skip and take pass through unchecked. With skip 20 and take 10, the query carries
            // exactly those numbers, and the server decides which records they select.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("suzy_redemption_status", suzy_redemption_status);
            return Sdk.ExecuteAsync<ListResult<SuzyRedemption>>(request);
        }

        ///<summary>Create a new SuzyRedemption</summary>
        public Task<ItemResult<SuzyRedemption>> CreateSuzyRedemptionAsync(SuzyRedemption suzyredemption)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "suzyredemptions";
            // The redemption is serialized into the JSON body, and the created record returns
            // inside ItemResult<SuzyRedemption>.
            request.AddJsonBody(suzyredemption);
            return Sdk.ExecuteAsync<ItemResult<SuzyRedemption>>(request);
        }

        ///<summary>Update an existing SuzyRedemption by ID</summary>
        public Task<ItemResult<SuzyRedemption>> UpdateSuzyRedemptionAsync(Guid suzy_redemption_id, SuzyRedemption suzyredemption)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "suzyredemptions/{suzy_redemption_id}";
            // Only the path id decides which redemption is replaced. The body object is sent as
            // supplied, including any id it holds.
            request.AddUrlSegment("suzy_redemption_id", suzy_redemption_id.ToString());
            request.AddJsonBody(suzyredemption);
            return Sdk.ExecuteAsync<ItemResult<SuzyRedemption>>(request);
        }

        ///<summary>Delete (if you have permissions) an existing SuzyRedemption by ID</summary>
        public Task<ActionResult> DeleteSuzyRedemptionAsync(Guid suzy_redemption_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "suzyredemptions/{suzy_redemption_id}";
            // The delete uses the single-record path and returns ActionResult instead of a record.
            request.AddUrlSegment("suzy_redemption_id", suzy_redemption_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
