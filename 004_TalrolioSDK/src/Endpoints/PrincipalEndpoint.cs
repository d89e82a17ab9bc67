/*
 * Wraps the principals REST resource in seven methods. Each method builds one RestRequestEx, fills
 * route placeholders with AddUrlSegment, attaches query values with AddParameter or a JSON body
 * with AddJsonBody, and returns the task from Sdk.ExecuteAsync without awaiting it. Reads return
 * ItemResult or ListResult of Principal, and delete returns ActionResult. Every call creates its
 * own request object, so calls share no state apart from the Sdk they send through.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class PrincipalEndpoint : EndpointBase
    {
        /// <summary>
        /// The constructor only passes the SDK instance on to EndpointBase; every method below
        /// sends its request through the Sdk member.
        /// </summary>
        public PrincipalEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Get a single Principal
        /// </summary>
        /// <param name="principal_id"></param>
        public Task<ItemResult<Principal>> GetPrincipalAsync(Guid principal_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principals/{principal_id}";
            // The segment name must match the {principal_id} placeholder exactly. Guid.ToString
            // gives the 36-character hyphenated form, so the route becomes
            // principals/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
            request.AddUrlSegment("principal_id", principal_id.ToString());

            // The task is returned directly, not awaited, so the response or any failure is
            // observed only by whoever awaits the result.
            return Sdk.ExecuteAsync<ItemResult<Principal>>(request);
        }

        /// <summary>
        /// Get a list of Principal
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="keyword"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="faction_id"></param>
        /// <param name="asset_id_avatar"></param>
        /// <param name="enabled"></param>
        public Task<ListResult<Principal>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, Guid? asset_id_avatar = null, bool? enabled = true)
        {
            // Every filter is added on each call, including empty strings and null Guids, and the
            // server decides what those mean. Unlike faction_id and asset_id_avatar, enabled
            // defaults to true, so a caller who omits it still sends a true value. Pass false or
            // null explicitly to ask for anything else.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principals";

            // skip and take page through results. With the default take of 10, the third page uses
            // skip 20.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("asset_id_avatar", asset_id_avatar);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Principal>>(request);
        }

        /// <summary>
        /// Get a list of principals by faction
        /// </summary>
        /// <param name="faction_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="keyword"></param>
        /// <param name="enabled"></param>
        public Task<ListResult<Principal>> GetPrincipalByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? enabled = true)
        {
            // This sends the same query as Find, except that faction_id moves into the path and
            // asset_id_avatar is not sent. The signature puts keyword after descending, which is
            // not Find's order, so positional arguments copied from a Find call land in the wrong
            // parameters.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principals/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Principal>>(request);
        }

        /// <summary>
        /// Get a list of principals by avatar
        /// </summary>
        /// <param name="asset_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="keyword"></param>
        /// <param name="enabled"></param>
        public Task<ListResult<Principal>> GetPrincipalByAvatarAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? enabled = true)
        {
            // This mirrors the faction variant with the avatar asset id in the path, and enabled
            // again defaults to true. The path already fixes the avatar, so no faction filter is
            // sent.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principals/by_avatar/{asset_id}";
            request.AddUrlSegment("asset_id", asset_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Principal>>(request);
        }

        /// <summary>
        /// Create new principal
        /// </summary>
        /// <param name="principal"></param>
        public Task<ItemResult<Principal>> CreatePrincipalAsync(Principal principal)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "principals";
            // No id segment is added; the server receives only the serialized Principal.
            request.AddJsonBody(principal);
            return Sdk.ExecuteAsync<ItemResult<Principal>>(request);
        }

        /// <summary>
        /// Update principal
        /// </summary>
        /// <param name="principal_id"></param>
        /// <param name="principal"></param>
        public Task<ItemResult<Principal>> UpdatePrincipalAsync(Guid principal_id, Principal principal)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "principals/{principal_id}";
            // The path id selects the record to update, and the body is serialized separately.
            // Nothing here compares principal_id with any id the body carries.
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddJsonBody(principal);
            return Sdk.ExecuteAsync<ItemResult<Principal>>(request);
        }

        /// <summary>
        /// Delete principal
        /// </summary>
        /// <param name="principal_id"></param>
        public Task<ActionResult> DeletePrincipalAsync(Guid principal_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "principals/{principal_id}";
            // DELETE sends no body, and the reply is an ActionResult rather than the removed
            // Principal.
            request.AddUrlSegment("principal_id", principal_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
