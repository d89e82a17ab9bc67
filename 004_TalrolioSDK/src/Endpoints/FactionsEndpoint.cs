/*
 * Groups the faction-level calls: document and subscription sync, subscription mode changes, push
 * notifications, login tokens, registration and code redemption, avatar upload, handle and account
 * lookup, statistics, search, in-app purchases and earnings. Every method builds one
 * RestRequestEx, substitutes path tokens by name, and adds query parameters for a GET or a JSON
 * body for most POSTs. It then returns the task from Sdk.ExecuteAsync without awaiting it. Two
 * check-then-act pairs share an input type: ShouldBeAbleToPurchaseIAP with ValidateAndApplyIAP,
 * and ShouldBeAbleToRedeem with RedeemEarnings. Nothing here forces the check to run first.
 */
using RestSharp;
using System;
using System.Linq;
using System.Threading.Tasks;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models;
using Newtonsoft.Json;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Endpoints
{
    public class FactionsEndpoint : EndpointBase
    {
        public FactionsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Sync all documents on the faction
        /// </summary>
        public Task<ActionResult> SyncDocumentsAsync(Guid faction_id)
        {
            // A POST with no body, so the faction id in the path is the only input. The result is
            // an ActionResult rather than an item.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/sync_docs";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Sync subscription account to payment provider (Apple Store, Talrolio Premium..)
        /// </summary>
        public Task<ActionResult> SyncSubscriptionsAsync(Guid faction_id)
        {
            // Uses the same body-less pattern as SyncDocumentsAsync and differs only in the
            // sync_subscriptions segment.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/sync_subscriptions";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Set back to auto-renew
        /// </summary>
        public Task<ActionResult> SubscriptionSetLiveModeAsync(Guid faction_id,bool live_mode)
        {
            // live_mode becomes the text True or False in the path, so passing false sends
            // .../live_mode/False.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/live_mode/{live_mode}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("live_mode", live_mode.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Disconnect from website auto renew
        /// </summary>
        public Task<ActionResult> SubscriptionDisconnectAsync(Guid faction_id)
        {
            // A body-less POST, so the faction id in the path is the only value sent.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/subscription/disconnect";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Reset subscription account to free
        /// </summary>
        public Task<ActionResult> SubscriptionResetAsync(Guid faction_id)
        {
            // Has the same shape as SubscriptionDisconnectAsync; on the client side the two differ
            // only in the reset path segment.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/subscription/reset";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Sends a push notification to the given ifentifier, that once clicked - opens a link or simply displays a message, see the body for details.
        /// </summary>
        public Task<ActionResult> SendGenericPushAsync(Guid faction_id, GenericPushInput input)
        {
            // Serializes the GenericPushInput as the JSON body, so everything beyond the faction
            // id travels in that body.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/generic_push";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ItemResult<string>> GenerateLoginToken(Guid faction_id, LoginTokenInput input)
        {
            // Returns the token as an ItemResult<string>. The LoginTokenInput body carries the
            // request details, and the faction id goes in the path.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/generate_login_token";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<string>>(request);
        }

        public Task<ItemResult<AccountInfo>> RegisterForPrincipalAsync(Guid faction_id, FactionRegisterInput registerInput)
        {
            // Registers within the faction named in the path. Compare ReedemCodeAsync, which sends
            // the same FactionRegisterInput type without any faction id in the path.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/register_principal";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(registerInput);
            return Sdk.ExecuteAsync<ItemResult<AccountInfo>>(request);
        }

        

        public Task<ItemResult<AssetInfo>> AddPhotoForFactionAvatar(Guid faction_id,UploadedFile input)
        {
            // Posts the UploadedFile as JSON and returns an AssetInfo, whereas the conversation
            // photo and video calls return a FactionAsset.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/photo";

            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<AssetInfo>>(request);
        }

        public Task<ListResult<IDPair>> FindHandle(Guid faction_id,int limit = 10,string term = "")
        {
            // Uses limit and term as query names, where other lookups here use take and keyword.
            // With the defaults it sends limit 10 and an empty term.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factions/{faction_id}/handles";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("limit", limit);
            request.AddParameter("term", term);
            return Sdk.ExecuteAsync<ListResult<IDPair>>(request);
        }

        public Task<ItemResult<MapInfo>> GetMapData(Guid faction_id,string provider = "")
        {
            // provider is always added, so the default sends an empty provider value. The result
            // is a single MapInfo.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factions/{faction_id}/map_data";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("provider", provider);
            return Sdk.ExecuteAsync<ItemResult<MapInfo>>(request);
        }

        public Task<ActionResult> HandleAvailable(Guid faction_id,string term = "")
        {
            // Returns an ActionResult for the term given in the query. The empty default still
            // adds a term parameter.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factions/{faction_id}/handle_available";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("term", term);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ItemResult<FactionSimple>> GetByCode(string code = "")
        {
            // The only call here with no path segment at all; the code goes as a query parameter,
            // and its empty default is still added.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factions/by_code";
            request.AddParameter("code", code);
            return Sdk.ExecuteAsync<ItemResult<FactionSimple>>(request);
        }

        public Task<ItemResult<FactionPublic>> GetForOrphan(Guid faction_id)
        {
            var request = new RestRequestEx(Method.GET);
            // Fetches a FactionPublic from the orphan path, and only the faction id is sent.
            request.Resource = "factions/{faction_id}/orphan";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<FactionPublic>>(request);
        }

        public Task<ListResult<AccountSimple>> FindAccountsAsync(Guid faction_id, int skip = 0, int take = 10, string keyword = "", Guid? term_id = null, Guid? occasion_id = null)
        {
            // term_id and occasion_id are nullable Guids that are added to the request
            // unconditionally. With the defaults the request asks for skip 0, take 10 and an empty
            // keyword.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factions/{faction_id}/find_accounts";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("keyword", keyword);
            request.AddParameter("term_id",term_id);
            request.AddParameter("occasion_id", occasion_id);
            return Sdk.ExecuteAsync<ListResult<AccountSimple>>(request);
        }

        public Task<ItemResult<NotificationInfo>> SelfNotifications(Guid faction_id, NotificationInput input)
        {
            // POSTs a NotificationInput body and returns a single NotificationInfo rather than a
            // list.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/notifications";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<NotificationInfo>>(request);
        }


        public Task<ListResult<AccountSimple>> FindAccountInFactionAsync(Guid faction_id,string term, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            // term has no default and comes before the paging arguments. For paging, skip 30 with
            // take 10 asks for items 31 to 40. order_by and descending are passed through exactly
            // as given.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factions/find_by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("term", term);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<AccountSimple>>(request);
        }

        public Task<ListResult<StatPair>> GetUserStats(Guid faction_id)
        {
            // Only the faction id is sent, and the statistics come back as a list of StatPair.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factions/{faction_id}/user_stats";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ListResult<StatPair>>(request);
        }

        public Task<ItemResult<FactionAccount>> GetFactionAccount(Guid faction_id)
        {
            // A GET of the FactionAccount item for the faction id in the path.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "factions/{faction_id}/factionaccount";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<FactionAccount>>(request);
        }

        public Task<ItemResult<AccountInfo>> ReedemCodeAsync(FactionRegisterInput registerInput)
        {
            // Posts FactionRegisterInput to the fixed factions/redeem_code path. No faction id is
            // placed in the path, so the body is the only input.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/redeem_code";
            request.AddJsonBody(registerInput);
            return Sdk.ExecuteAsync<ItemResult<AccountInfo>>(request);
        }


        public Task<ItemResult<SearchResponse>> SearchContent(Guid faction_id, SearchInput input)
        {
            // The faction id follows search_content rather than coming straight after factions/.
            // The SearchInput goes as the JSON body of a POST, and the result is a single
            // SearchResponse.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/search_content/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<SearchResponse>>(request);
        }

        /// <summary>
        /// Does this receipt allow more credits to be applied 
        /// </summary>
        public Task<ActionResult> ShouldBeAbleToPurchaseIAP(Guid faction_id, InAppPurchaseInput input)
        {
            // Check step for in-app purchases, returning only an ActionResult. ValidateAndApplyIAP
            // posts the same InAppPurchaseInput to iap/apply.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/iap/should_purchase";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Tries to validate one or more receipts (one or more per platform) against the appropriate app store. Depending on the receipt type it will then either enable renewal or update your credits.
        /// </summary>
        public Task<ItemResult<AccountInfo>> ValidateAndApplyIAP(Guid faction_id, InAppPurchaseInput input)
        {
            // Returns an AccountInfo item, the same result type as RedeemEarnings and
            // RegisterForPrincipalAsync.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/iap/apply";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<AccountInfo>>(request);
        }

        /// <summary>
        /// Does this receipt allow more credits to be redeemed 
        /// </summary>
        public Task<ActionResult> ShouldBeAbleToRedeem(Guid faction_id, EarningPurchaseInput input)
        {
            // Check step paired with RedeemEarnings, which posts the same EarningPurchaseInput to
            // earnings/redeem.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/earnings/should_redeem";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Redeem earnings
        /// </summary>
        public Task<ItemResult<AccountInfo>> RedeemEarnings(Guid faction_id, EarningPurchaseInput input)
        {
            // Posts the EarningPurchaseInput as JSON and returns an AccountInfo item.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "factions/{faction_id}/earnings/redeem";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<AccountInfo>>(request);
        }
    }
}
