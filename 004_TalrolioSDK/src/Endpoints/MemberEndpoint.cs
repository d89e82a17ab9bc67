/*
 * Wraps the members REST resource as async calls that each build one RestRequestEx and await
 * Sdk.ExecuteAsync. Gets, creates and updates return ItemResult of Member, the searches return
 * ListResult, and delete returns ActionResult. Find accepts faction, account and principal as
 * optional parameter filters, while the three by_ calls each require one of those ids and place it
 * in the path instead. No state is shared between calls.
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
    /// Holds no fields; the constructor only passes the SDK instance to EndpointBase.
    /// </summary>
    public class MemberEndpoint : EndpointBase
    {
        public MemberEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// GetMember
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Member>> GetMemberAsync(Guid member_id)
        {
            // The member id fills the {member_id} segment, so the placeholder name and the
            // AddUrlSegment name must stay identical.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "members/{member_id}";
            
            request.AddUrlSegment("member_id", member_id.ToString());

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Member>>(request, default);
        }

        /// <summary>
        /// Find
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.Member>> Find(int skip = 0, int take = 10, string? keyword = "", string? order_by = "", bool descending = false, Guid? faction_id = default, Guid? account_id = default, Guid? principal_id = default)
        {
            // General search: with no arguments it sends skip 0, take 10, empty order_by and
            // keyword, descending false and three null ids.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "members";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The three nullable filters are added even when null, so their encoding is left to
            // the request type.
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("account_id", account_id);
            request.AddParameter("principal_id", principal_id);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Member>>(request, default);
        }

        /// <summary>
        /// GetMemberByFaction
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.Member>> GetMemberByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false, string? keyword = "")
        {
            // Requires a faction id in the path; the other options default as in Find, though
            // their order differs, so positional callers must follow this signature.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "members/by_faction/{faction_id}";
            
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Member>>(request, default);
        }

        /// <summary>
        /// GetMemberByAccount
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.Member>> GetMemberByAccountAsync(Guid account_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false, string? keyword = "")
        {
            // Same shape as the faction lookup, with the account id in the path.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "members/by_account/{account_id}";
            
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Member>>(request, default);
        }

        /// <summary>
        /// GetMemberByPrincipal
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.Member>> GetMemberByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false, string? keyword = "")
        {
            // Same shape again, with the principal id in the path.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "members/by_principal/{principal_id}";
            
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Member>>(request, default);
        }

        /// <summary>
        /// CreateMember
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Member>> CreateMemberAsync(Talrolio.SDK.Models.Member member)
        {
            // POSTs the member model as the JSON body to the collection path without a path
            // segment.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "members";
            request.AddJsonBody(member);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Member>>(request, default);
        }

        /// <summary>
        /// UpdateMember
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Member>> UpdateMemberAsync(Guid member_id, Talrolio.SDK.Models.Member member)
        {
            // The id goes into the path and the model into the body; nothing here checks that they
            // describe the same member.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "members/{member_id}";
            
            request.AddUrlSegment("member_id", member_id.ToString());
            request.AddJsonBody(member);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Member>>(request, default);
        }

        /// <summary>
        /// DeleteMember
        /// </summary>
        public async Task<Talrolio.SDK.ActionResult> DeleteMemberAsync(Guid member_id)
        {
            // DELETE sends no body and returns only an ActionResult, not the removed member.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "members/{member_id}";
            
            request.AddUrlSegment("member_id", member_id.ToString());

            return await Sdk.ExecuteAsync<ActionResult>(request, default);
        }
    }
}
