/*
 * Wraps the principalfriends REST resource: a single read, two paged lists, create, update and
 * delete. Each method builds one RestRequestEx and returns the unawaited task from
 * Sdk.ExecuteAsync. The two list methods share their arguments and differ only in the
 * by_principalleft or by_principalright route segment, so choosing the wrong one queries the other
 * side of the pairing.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class PrincipalFriendEndpoint : EndpointBase
    {
        public PrincipalFriendEndpoint(TalrolioSDK api) : base(api) { }

        public Task<ItemResult<PrincipalFriend>> GetPrincipalFriendAsync(Guid principal_friend_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfriends/{principal_friend_id}";
            // The segment name must match {principal_friend_id}, and the Guid is written in its
            // hyphenated form.
            request.AddUrlSegment("principal_friend_id", principal_friend_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<PrincipalFriend>>(request);
        }

        /// <summary>
        /// Only skip, take, order_by and descending are sent; there is no keyword filter. With take
        /// 10, skip 0 gives the first page.
        /// </summary>
        public Task<ListResult<PrincipalFriend>> GetPrincipalFriendByPrincipalLeftAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfriends/by_principalleft/{principal_id}";
            request.AddUrlSegment("principal_id", principal_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PrincipalFriend>>(request);
        }

        /// <summary>
        /// This matches the left variant apart from the by_principalright segment.
        /// </summary>
        public Task<ListResult<PrincipalFriend>> GetPrincipalFriendByPrincipalRightAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfriends/by_principalright/{principal_id}";
            request.AddUrlSegment("principal_id", principal_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PrincipalFriend>>(request);
        }

        public Task<ItemResult<PrincipalFriend>> CreatePrincipalFriendAsync(PrincipalFriend principalfriend)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "principalfriends";
            // The PrincipalFriend is serialized whole as the JSON body, with no id in the route.
            request.AddJsonBody(principalfriend);
            return Sdk.ExecuteAsync<ItemResult<PrincipalFriend>>(request);
        }

        public Task<ItemResult<PrincipalFriend>> UpdatePrincipalFriendAsync(Guid principal_friend_id, PrincipalFriend principalfriend)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "principalfriends/{principal_friend_id}";
            // The path id chooses the record, and the body is serialized separately. Nothing here
            // compares the two.
            request.AddUrlSegment("principal_friend_id", principal_friend_id.ToString());
            request.AddJsonBody(principalfriend);
            return Sdk.ExecuteAsync<ItemResult<PrincipalFriend>>(request);
        }

        public Task<ActionResult> DeletePrincipalFriendAsync(Guid principal_friend_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "principalfriends/{principal_friend_id}";
            request.AddUrlSegment("principal_friend_id", principal_friend_id.ToString());
            // Delete sends only the id segment and returns an ActionResult, not the removed
            // pairing.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
