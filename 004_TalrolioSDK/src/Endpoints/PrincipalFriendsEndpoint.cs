/*
 * Sends a single GET that lists PrincipalNode results for a faction, a principal and a degree
 * count, all three placed in the path, with only skip, take and keyword as query values.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class PrincipalFriendsEndpoint : EndpointBase
    {
        public PrincipalFriendsEndpoint(TalrolioSDK api) : base(api) { }

        public Task<ListResult<PrincipalNode>> FindByDegreeAsync(Guid faction_id, Guid principal_id, int degrees, int skip = 0, int take = 10, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            // This shares the principalfriends prefix with PrincipalFriendEndpoint but has three
            // segments. For example, degrees 2 gives principalfriends/<faction>/<principal>/2. No
            // ordering parameters are sent.
            request.Resource = "principalfriends/{faction_id}/{principal_id}/{degrees}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddUrlSegment("degrees", degrees.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<PrincipalNode>>(request);
        }
    }
}
