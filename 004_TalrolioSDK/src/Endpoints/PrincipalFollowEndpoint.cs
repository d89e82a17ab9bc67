/*
 * Wraps the principalfollows REST resource: a single read, two paged lists, create, update and
 * delete. Each method builds one RestRequestEx and returns the unawaited task from
 * Sdk.ExecuteAsync. The two list methods take identical arguments and differ only in the
 * by_principalleft or by_principalright route segment, so swapping them silently queries the other
 * side of the follow.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class PrincipalFollowEndpoint : EndpointBase
    {
        public PrincipalFollowEndpoint(TalrolioSDK api) : base(api) { }

        public Task<ItemResult<PrincipalFollow>> GetPrincipalFollowAsync(Guid principal_follow_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfollows/{principal_follow_id}";
            // The segment name must match the {principal_follow_id} placeholder; the Guid is
            // written in its hyphenated form.
            request.AddUrlSegment("principal_follow_id", principal_follow_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<PrincipalFollow>>(request);
        }

        /// <summary>
        /// Only paging and ordering go in the query; this route sends no keyword or other filter.
        /// With take 10, skip 30 asks for the fourth page.
        /// </summary>
        public Task<ListResult<PrincipalFollow>> GetPrincipalFollowByPrincipalLeftAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfollows/by_principalleft/{principal_id}";
            request.AddUrlSegment("principal_id", principal_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PrincipalFollow>>(request);
        }

        /// <summary>
        /// This is identical to the left variant except for the route segment, so the same
        /// principal_id is matched on the other side.
        /// </summary>
        public Task<ListResult<PrincipalFollow>> GetPrincipalFollowByPrincipalRightAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfollows/by_principalright/{principal_id}";
            request.AddUrlSegment("principal_id", principal_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PrincipalFollow>>(request);
        }

        public Task<ItemResult<PrincipalFollow>> CreatePrincipalFollowAsync(PrincipalFollow principalfollow)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "principalfollows";
            // The whole PrincipalFollow is serialized as the body, and no route segment is set.
            request.AddJsonBody(principalfollow);
            return Sdk.ExecuteAsync<ItemResult<PrincipalFollow>>(request);
        }

        public Task<ItemResult<PrincipalFollow>> UpdatePrincipalFollowAsync(Guid principal_follow_id, PrincipalFollow principalfollow)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "principalfollows/{principal_follow_id}";
            // The path id and the body are sent independently. Nothing here checks that the body
            // refers to the same follow.
            request.AddUrlSegment("principal_follow_id", principal_follow_id.ToString());
            request.AddJsonBody(principalfollow);
            return Sdk.ExecuteAsync<ItemResult<PrincipalFollow>>(request);
        }

        public Task<ActionResult> DeletePrincipalFollowAsync(Guid principal_follow_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "principalfollows/{principal_follow_id}";
            request.AddUrlSegment("principal_follow_id", principal_follow_id.ToString());
            // Delete returns an ActionResult, not the removed follow.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
