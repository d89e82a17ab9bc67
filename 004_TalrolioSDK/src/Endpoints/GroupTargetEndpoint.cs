/*
 * Exposes the grouptargets REST resource as async calls. Each method builds a new RestRequestEx
 * with a verb and a resource path, fills in a path segment, query-style parameters or a JSON body,
 * then awaits Sdk.ExecuteAsync for a typed result. Reads, creates and updates return ItemResult of
 * GroupTarget, the searches return ListResult, and delete returns a bare ActionResult. The class
 * keeps no state between calls, so the methods can run in any order and each request object is
 * used once.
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
    /// Declares no fields of its own; all request building happens inside each call, and the shared
    /// plumbing comes from EndpointBase.
    /// </summary>
    public class GroupTargetEndpoint : EndpointBase
    {
        /// <summary>
        /// Hands the SDK instance to EndpointBase and sets up nothing else.
        /// </summary>
        public GroupTargetEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// GetGroupTarget
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.GroupTarget>> GetGroupTargetAsync(Guid group_target_id)
        {
            // A fresh request per call keeps calls from sharing parameters, and the
            // {group_target_id} placeholder in the resource is filled by the AddUrlSegment call
            // below, so the two names must match exactly or the braces stay in the path.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "grouptargets/{group_target_id}";
            
            // Guid.ToString gives the hyphenated 8-4-4-4-12 hex form, so the path ends up as
            // grouptargets/ followed by that 36-character text.
            request.AddUrlSegment("group_target_id", group_target_id.ToString());

            // Asks ExecuteAsync for an ItemResult<GroupTarget> and passes default as the second
            // argument; whatever that call returns or throws reaches the caller unchanged.
            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.GroupTarget>>(request, default);
        }

        /// <summary>
        /// Find
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.GroupTarget>> Find(int skip = 0, int take = 10, string? keyword = "", string? order_by = "", bool descending = false, Guid? group_id = default, Guid? account_id = default, Guid? principal_id = default, Guid? term_id = default)
        {
            // Unlike the by_ methods, the four id filters here are optional and travel as
            // parameters instead of path segments; with every default the request carries skip 0,
            // take 10, empty order_by and keyword, descending false and four null ids.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "grouptargets";
            // skip and take are passed as given; nothing here rejects a negative skip or a zero
            // take.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // keyword and order_by default to an empty string rather than null, so they are added
            // with an empty value unless the caller passes null explicitly.
            request.AddParameter("keyword", keyword);
            // The nullable ids are added even when null, so how a missing filter is written out is
            // left to the request type.
            request.AddParameter("group_id", group_id);
            request.AddParameter("account_id", account_id);
            request.AddParameter("principal_id", principal_id);
            request.AddParameter("term_id", term_id);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.GroupTarget>>(request, default);
        }

        /// <summary>
        /// GetGroupTargetByGroup
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.GroupTarget>> GetGroupTargetByGroupAsync(Guid group_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false, string? keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            // The group id is required and fills the path, while paging, sorting and keyword use
            // the same defaults as Find, though in a different parameter order, so positional
            // callers must follow this signature.
            request.Resource = "grouptargets/by_group/{group_id}";
            
            request.AddUrlSegment("group_id", group_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.GroupTarget>>(request, default);
        }

        /// <summary>
        /// GetGroupTargetByAccount
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.GroupTarget>> GetGroupTargetByAccountAsync(Guid account_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false, string? keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            // Same shape as the by_group call, with the account id filling the path segment.
            request.Resource = "grouptargets/by_account/{account_id}";
            
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.GroupTarget>>(request, default);
        }

        /// <summary>
        /// GetGroupTargetByPrincipal
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.GroupTarget>> GetGroupTargetByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false, string? keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            // Same shape again, with the principal id in the path.
            request.Resource = "grouptargets/by_principal/{principal_id}";
            
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.GroupTarget>>(request, default);
        }

        /// <summary>
        /// GetGroupTargetByTerm
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.GroupTarget>> GetGroupTargetByTermAsync(Guid term_id, int skip = 0, int take = 10, string? order_by = "", bool descending = false, string? keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            // Same shape, keyed by the term id in the path.
            request.Resource = "grouptargets/by_term/{term_id}";
            
            request.AddUrlSegment("term_id", term_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.GroupTarget>>(request, default);
        }

        /// <summary>
        /// CreateGroupTarget
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.GroupTarget>> CreateGroupTargetAsync(Talrolio.SDK.Models.GroupTarget grouptarget)
        {
            // POSTs to the collection path with the whole model serialized as the JSON body; no
            // path segment is used.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "grouptargets";
            request.AddJsonBody(grouptarget);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.GroupTarget>>(request, default);
        }

        /// <summary>
        /// UpdateGroupTarget
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.GroupTarget>> UpdateGroupTargetAsync(Guid group_target_id, Talrolio.SDK.Models.GroupTarget grouptarget)
        {
            // PUTs to the item path: the id fills the segment and the model is the body, and this
            // method does not compare the path id with anything inside the model.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "grouptargets/{group_target_id}";
            
            request.AddUrlSegment("group_target_id", group_target_id.ToString());
            request.AddJsonBody(grouptarget);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.GroupTarget>>(request, default);
        }

        /// <summary>
        /// DeleteGroupTarget
        /// </summary>
        public async Task<Talrolio.SDK.ActionResult> DeleteGroupTargetAsync(Guid group_target_id)
        {
            // The DELETE request carries no body and yields an ActionResult rather than the
            // removed item.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "grouptargets/{group_target_id}";
            
            request.AddUrlSegment("group_target_id", group_target_id.ToString());

            return await Sdk.ExecuteAsync<ActionResult>(request, default);
        }
    }
}
