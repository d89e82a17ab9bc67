/*
 * Covers the suzyoffers routes as typed async calls, each building one request for the shared Sdk
 * executor and returning its task. Offers can be listed through Find with optional faction, asset
 * and enabled filters, or through routes that fix the faction or the asset id in the path. Besides
 * the full PUT update, a separate POST route changes only an offer's priority, with both values
 * carried in the path. Calls share no state, so they can be issued in any order.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Serialization.Json;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>SDK methods for consuming the SuzyOffer endpoints</summary>
    public class SuzyOfferEndpoint : EndpointBase
    {
        ///<summary>SDK Constructor</summary>
        public SuzyOfferEndpoint(TalrolioSDK api) : base(api) {}

        /// <summary>Get SuzyOffer by ID</summary>
        public Task<ItemResult<SuzyOffer>> GetSuzyOfferAsync(Guid suzy_offer_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "suzyoffers/{suzy_offer_id}";
            request.AddUrlSegment("suzy_offer_id", suzy_offer_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SuzyOffer>>(request);
        }


        ///<summary>Find all SuzyOffers by the supplied options</summary>
        public Task<ListResult<SuzyOffer>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, Guid? asset_id = null, bool? enabled = null) {
            // Every query value below is added regardless of whether the caller supplied it, so
            // the defaults are part of each request.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "suzyoffers";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("asset_id", asset_id);
            // enabled is a nullable bool, which leaves three choices: true, false or unset. It is
            // added like the nullable id filters above.
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<SuzyOffer>>(request);
        }

        ///<summary>Get SuzyOffers by Faction</summary>
        public Task<ListResult<SuzyOffer>> GetSuzyOfferByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // The faction is fixed in the path, and the keyword and enabled filters from Find
            // still apply as query values.
            request.Resource = "suzyoffers/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<SuzyOffer>>(request);
        }

        ///<summary>Get SuzyOffers by Image</summary>
        public Task<ListResult<SuzyOffer>> GetSuzyOfferByImageAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // The path keyword is by_image but the segment is filled from asset_id. With
            // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 it becomes
            // suzyoffers/by_image/3f2504e0-4f89-11d3-9a0c-0305e82c3301.
            request.Resource = "suzyoffers/by_image/{asset_id}";
            request.AddUrlSegment("asset_id", asset_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<SuzyOffer>>(request);
        }

        ///<summary>Create a new SuzyOffer</summary>
        public Task<ItemResult<SuzyOffer>> CreateSuzyOfferAsync(SuzyOffer suzyoffer)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "suzyoffers";
            // The offer is serialized whole into the JSON body, and the created offer is read back
            // as ItemResult<SuzyOffer>.
            request.AddJsonBody(suzyoffer);
            return Sdk.ExecuteAsync<ItemResult<SuzyOffer>>(request);
        }

        ///<summary>Update an existing SuzyOffer by ID</summary>
        public Task<ItemResult<SuzyOffer>> UpdateSuzyOfferAsync(Guid suzy_offer_id, SuzyOffer suzyoffer)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "suzyoffers/{suzy_offer_id}";
            // The path id picks the offer to replace. Nothing reads an id from the body object.
            request.AddUrlSegment("suzy_offer_id", suzy_offer_id.ToString());
            request.AddJsonBody(suzyoffer);
            return Sdk.ExecuteAsync<ItemResult<SuzyOffer>>(request);
        }

        ///<summary>Update an existing SuzyOffer Priority by ID</summary>
        public Task<ActionResult> UpdateSuzyOfferPriorityAsync(Guid suzy_offer_id, int priority)
        {
            // This POST carries no body, because both the offer id and the priority travel in the
            // path. The result is ActionResult rather than the updated offer.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "suzyoffers/{suzy_offer_id}/update_priority/{priority}";
            request.AddUrlSegment("suzy_offer_id", suzy_offer_id.ToString());
            // The int is written in decimal, so offer 3f2504e0-4f89-11d3-9a0c-0305e82c3301 with
            // priority 3 becomes
            // suzyoffers/3f2504e0-4f89-11d3-9a0c-0305e82c3301/update_priority/3. Nothing here
            // checks the range of priority.
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        ///<summary>Delete (if you have permissions) an existing SuzyOffer by ID</summary>
        public Task<ActionResult> DeleteSuzyOfferAsync(Guid suzy_offer_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "suzyoffers/{suzy_offer_id}";
            // Delete shares the single-offer path with get and update, and only the verb changes.
            request.AddUrlSegment("suzy_offer_id", suzy_offer_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
