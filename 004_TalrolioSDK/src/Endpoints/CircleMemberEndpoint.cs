/*
 * Wraps the circle-member routes of a REST service as one async method per call. Each method
 * builds a fresh RestRequestEx with an HTTP verb and a resource template and fills each {name}
 * placeholder from a Guid. List calls also attach paging and sort values, and writes attach the
 * model as a JSON body. The finished request goes to the shared Sdk object's ExecuteAsync, whose
 * typed task is returned unawaited. No state is kept between calls, so the methods can run in any
 * order.
 */
using RestSharp;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Holds no fields of its own; the TalrolioSDK passed to the constructor is handed to
    /// EndpointBase and reached later through Sdk, which does the actual sending.
    /// </summary>
    public class CircleMemberEndpoint : EndpointBase
    {
        public CircleMemberEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// AddUrlSegment puts the Guid's default string form, a 36-character hyphenated value, in
        /// place of {circle_member_id}. The segment name must match the placeholder exactly or it
        /// is not substituted.
        /// </summary>
        public Task<ItemResult<CircleMember>> GetCircleMemberAsync(System.Guid circle_member_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "circlemembers/{circle_member_id}";

            req.AddUrlSegment("circle_member_id", circle_member_id.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<CircleMember>>(req, null);
        }

        /// <summary>
        /// Paging is skip/take: with the defaults the request asks for skip=0&amp;take=10, and a
        /// third page of 10 would pass skip 20. order_by and descending are added on every call,
        /// even when empty or false.
        /// </summary>
        public Task<ListResult<CircleMember>> GetCircleMemberByCircleAsync(System.Guid circle_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "circlemembers/by_circle/{circle_id}";

            req.AddUrlSegment("circle_id", circle_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return this.Sdk.ExecuteAsync<ListResult<CircleMember>>(req, null);
        }

        /// <summary>
        /// Same query shape as the by-circle lookup; only the route and the Guid it is keyed on
        /// differ.
        /// </summary>
        public Task<ListResult<CircleMember>> GetCircleMemberByPrincipalAsync(System.Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "circlemembers/by_principal/{principal_id}";

            req.AddUrlSegment("principal_id", principal_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return this.Sdk.ExecuteAsync<ListResult<CircleMember>>(req, null);
        }

        /// <summary>
        /// Keyed on a faction Guid under the by_faction route, with the same four paging and sort
        /// values.
        /// </summary>
        public Task<ListResult<CircleMember>> GetCircleMemberByFactionAsync(System.Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "circlemembers/by_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);

            return this.Sdk.ExecuteAsync<ListResult<CircleMember>>(req, null);
        }

        /// <summary>
        /// AddJsonBody serializes the passed model as the POST body; this method sets no id itself.
        /// </summary>
        public Task<ItemResult<CircleMember>> CreateCircleMemberAsync(CircleMember circlemember)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "circlemembers";

            req.AddJsonBody(circlemember);


            return this.Sdk.ExecuteAsync<ItemResult<CircleMember>>(req, null);
        }

        /// <summary>
        /// The id travels in the URL and the model in the body. Nothing here checks that the two
        /// agree.
        /// </summary>
        public Task<ItemResult<CircleMember>> UpdateCircleMemberAsync(System.Guid circle_member_id, CircleMember circlemember)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "circlemembers/{circle_member_id}";

            req.AddUrlSegment("circle_member_id", circle_member_id.ToString());

            req.AddJsonBody(circlemember);


            return this.Sdk.ExecuteAsync<ItemResult<CircleMember>>(req, null);
        }

        /// <summary>
        /// Returns an ActionResult rather than an item, since no model comes back from a delete.
        /// </summary>
        public Task<ActionResult> DeleteCircleMemberAsync(System.Guid circle_member_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "circlemembers/{circle_member_id}";

            req.AddUrlSegment("circle_member_id", circle_member_id.ToString());

            return this.Sdk.ExecuteAsync<ActionResult>(req, null);
        }
    }

}
