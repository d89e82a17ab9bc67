/*
 * Wraps the invites REST resource as async calls that each build one RestRequestEx, attach a path
 * segment, parameters or a JSON body, and await Sdk.ExecuteAsync. Single invites come back as
 * ItemResult of Invite, searches as ListResult, and delete as ActionResult. There is no shared
 * state, so calls are independent and need no ordering.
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
    /// <summary>
    /// Has no fields; every method is a self-contained request builder.
    /// </summary>
    public class InviteEndpoint : EndpointBase
    {
        public InviteEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// GetInvite
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Invite>> GetInviteAsync(Guid invite_id)
        {
            // The invite id replaces the {invite_id} placeholder through AddUrlSegment, so the
            // segment name must match the brace name.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "invites/{invite_id}";
            
            request.AddUrlSegment("invite_id", invite_id.ToString());

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Invite>>(request, default);
        }

        /// <summary>
        /// Find
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.Invite>> Find(int skip = 0, int take = 10, string? keyword = "", string? order_by = "", bool descending = false, Guid? faction_id = default)
        {
            // Search with a single optional faction filter; with no arguments the request asks for
            // skip 0 and take 10 with empty sort and keyword strings.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "invites";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // A null faction_id is still added as a parameter; how it is written out depends on
            // the request type.
            request.AddParameter("faction_id", faction_id);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Invite>>(request, default);
        }

        /// <summary>
        /// GetInviteByFaction
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.Invite>> GetInviteByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false, string? keyword = "")
        {
            // Here the faction id is required and sits in the path instead of the parameter list,
            // while paging and sorting keep the Find defaults.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "invites/by_faction/{faction_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Invite>>(request, default);
        }

        /// <summary>
        /// CreateInvite
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Invite>> CreateInviteAsync(Talrolio.SDK.Models.Invite invite)
        {
            // POSTs the invite model as the JSON body to the collection path.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "invites";
            request.AddJsonBody(invite);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Invite>>(request, default);
        }

        /// <summary>
        /// UpdateInvite
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Invite>> UpdateInviteAsync(Guid invite_id, Talrolio.SDK.Models.Invite invite)
        {
            // The path id and the body are sent as given; nothing here checks that they refer to
            // the same invite.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "invites/{invite_id}";
            
            request.AddUrlSegment("invite_id", invite_id.ToString());
            request.AddJsonBody(invite);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Invite>>(request, default);
        }

        /// <summary>
        /// DeleteInvite
        /// </summary>
        public async Task<Talrolio.SDK.ActionResult> DeleteInviteAsync(Guid invite_id)
        {
            // Returns only an ActionResult, not the deleted invite.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "invites/{invite_id}";
            
            request.AddUrlSegment("invite_id", invite_id.ToString());

            return await Sdk.ExecuteAsync<ActionResult>(request, default);
        }
    }
}
