/*
 * Exposes the calling account's own data and some faction-scoped account operations as async
 * wrappers around Sdk.ExecuteAsync. Every method builds a RestRequestEx with a verb and a resource
 * path and substitutes any Guid path segments with AddUrlSegment. It then appends query parameters
 * for the GET lookups or a JSON body for the POST calls. Some routes are shared and told apart
 * only by verb: accounts/self/push_settings is read by GET and written by POST, and
 * accounts/embedded/{faction_id} is listed by GET and updated by POST. Results come back as
 * ItemResult, ListResult or ActionResult depending on the call.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Utility;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Caches nothing between calls. GetSelfAsync, GetSelfBadgeAsync, GetPushSettingsAsync and
    /// FindForLabel carry no account or faction id in their path, only fixed routes. The three
    /// faction-scoped list methods share the defaults skip 0, take 10 and empty keyword and
    /// order_by. For example, FindEmbedded(id, 0, 25, "bob") sends skip 0, take 25, keyword bob, an
    /// empty order_by and descending false, with the faction Guid in the path.
    /// </summary>
    public class AccountsEndpoint : EndpointBase
    {

        /// <summary>
        /// The api is passed straight to EndpointBase, and this class keeps no field of its own.
        /// All requests go out through the inherited Sdk member.
        /// </summary>
        public AccountsEndpoint(TalrolioSDK api) : base(api) { }


        /// <summary>
        /// Sends a GET with no parameters and returns the self account as
        /// ItemResult&lt;AccountInfo&gt;. ImpersonateAsync, UpdateProfile, UpdateEmbeddedAsync and
        /// UpdateAccountProfile return the same wrapper type, so callers can handle their results
        /// alike.
        /// </summary>
        public Task<ItemResult<AccountInfo>> GetSelfAsync() => 
            Sdk.ExecuteAsync<ItemResult<AccountInfo>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "accounts/self"
                });
        

        /// <summary>
        /// Get self account badge count 
        /// </summary>
        public Task<ItemResult<int>> GetSelfBadgeAsync() =>
            Sdk.ExecuteAsync<ItemResult<int>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "accounts/self_badge"
                });


        /// <summary>
        /// Generate a self token for Data Exports
        /// </summary>
        public Task<ItemResult<string>> GetSelfTokenAsync(string key, string signature)
        {
            // Unlike the other methods in this class, this one builds the request in separate
            // statements instead of a single chained expression. It then attaches the two
            // caller-supplied strings before sending.
            var req = new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "accounts/self_token"
                };

            // key and signature are passed through unchanged as parameters of the GET. This method
            // neither builds nor checks the signature, so the caller must supply a pair the server
            // accepts.
            req.AddParameter("key", key);
            // Both parameters must be on req before the return below, because the request is sent
            // as it stands when ExecuteAsync is called.
            req.AddParameter("signature", signature);

            // The task from ExecuteAsync is returned without awaiting, so the caller awaits the
            // ItemResult<string> directly.
            return Sdk.ExecuteAsync<ItemResult<string>>(req);
        }


        /// <summary>
        /// For SuperAdmin users, get a Account by name, and generate self Auth info
        /// </summary>
        public Task<ItemResult<AccountInfo>> ImpersonateAsync(string name) => 
            Sdk.ExecuteAsync<ItemResult<AccountInfo>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "accounts/impersonate",
                }.AddJsonBody(new AuthLoginInput() { user = name }));


        /// <summary>
        /// Update self's custom profile
        /// </summary>
        public Task<ItemResult<AccountInfo>> UpdateProfile(ProfileInput account) => 
            Sdk.ExecuteAsync<ItemResult<AccountInfo>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "accounts/profile"
                }.AddJsonBody(account));


        /// <summary>
        /// Send this account/self a push notification to test if all works
        /// </summary>
        public Task<ActionResult> SelfPush(PushTestInput input) =>
            Sdk.ExecuteAsync<ActionResult>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "accounts/self_push",
                }.AddJsonBody(input));


        /// <summary>
        /// Update the embedded account's property values
        /// </summary>
        public Task<ItemResult<AccountInfo>> UpdateEmbeddedAsync(Guid faction_id, Account account) =>
            Sdk.ExecuteAsync<ItemResult<AccountInfo>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "accounts/embedded/{faction_id}",
                }
                .AddUrlSegment("faction_id", faction_id.ToString())
                .AddJsonBody(account));


        /// <summary>
        /// Update this faction's account's Profile.
        /// </summary>
        public Task<ItemResult<AccountInfo>> UpdateAccountProfile(Guid faction_id, Guid account_id, ProfileInput account) =>
            Sdk.ExecuteAsync<ItemResult<AccountInfo>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "accounts/profile/{faction_id}/{account_id}",
                }
                .AddUrlSegment("faction_id", faction_id.ToString())
                .AddUrlSegment("account_id", account_id.ToString())
                .AddJsonBody(account));


        /// <summary>
        /// Register an FCM push token
        /// </summary>
        public Task<ActionResult> RegisterPushTokenAsync(PushInput input) =>
            Sdk.ExecuteAsync<ActionResult>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "accounts/self/push_register",
                }.AddJsonBody(input));


        /// <summary>
        /// Update the self account's push settings
        /// </summary>
        public Task<ItemResult<PushSettings>> UpdatePushSettingsAsync(PushSettings settings) =>
            Sdk.ExecuteAsync<ItemResult<PushSettings>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "accounts/self/push_settings",
                }.AddJsonBody(settings));


        /// <summary>
        /// Delete and Resend a INACTIVE account invitation
        /// </summary>
        public Task<ItemResult<PushSettings>> ResendInviteAccount(Guid faction_id, Guid account_id) =>
            Sdk.ExecuteAsync<ItemResult<PushSettings>>(
                new RestRequestEx(RestSharp.Method.POST)
                {
                    Resource = "accounts/{account_id}/resend_account/{faction_id}",
                }
                .AddUrlSegment("faction_id", faction_id.ToString())
                .AddUrlSegment("account_id", account_id.ToString()));


        /// <summary>
        /// Get the self account's push settings
        /// </summary>
        public Task<ItemResult<PushSettings>> GetPushSettingsAsync() =>
            Sdk.ExecuteAsync<ItemResult<PushSettings>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "accounts/self/push_settings",
                });



        /// <summary>
        /// Find for Label
        /// </summary>
        public Task<ListResult<Account>> FindForLabel(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) =>
            Sdk.ExecuteAsync<ListResult<Account>>(
                new RestRequestEx(RestSharp.Method.GET)
                {
                    Resource = "accounts/for_label"
                }
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword));

        
        /// <summary>
        /// Find for Faction or Label
        /// </summary>
        public Task<ListResult<Account>> FindForFactionOrLabel(Guid faction_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) =>
            Sdk.ExecuteAsync<ListResult<Account>>(
                new RestRequestEx(RestSharp.Method.GET) {
                    Resource = "accounts/for_faction_label/{faction_id}",
                }
                .AddUrlSegment("faction_id", faction_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword));

        
        /// <summary>
        /// Find embedded accounts
        /// </summary>
        public Task<ListResult<Account>> FindEmbedded(Guid faction_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) =>
            Sdk.ExecuteAsync<ListResult<Account>>(
                new RestRequestEx(RestSharp.Method.GET) {
                    Resource = "accounts/embedded/{faction_id}",
                }
                .AddUrlSegment("faction_id", faction_id.ToString())
                .AddParameter("skip", skip)
                .AddParameter("take", take)
                .AddParameter("order_by", order_by)
                .AddParameter("descending", descending)
                .AddParameter("keyword", keyword));
    }
}
