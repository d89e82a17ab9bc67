/*
 * Wraps the principalfields REST resource: single reads, paged searches, create, update and
 * delete, plus a separate priority change. Each method builds one RestRequestEx, fills Guid or int
 * path segments, adds query values or a JSON body, and returns the unawaited task from
 * Sdk.ExecuteAsync. Priority has its own POST route with the value in the path, so it can be
 * changed without sending a whole PrincipalField. Calls keep no shared state.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class PrincipalFieldEndpoint : EndpointBase
    {
        public PrincipalFieldEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Get a single PrincipalField
        /// </summary>
        /// <param name="principal_field_id"></param>
        public Task<ItemResult<PrincipalField>> GetPrincipalFieldAsync(Guid principal_field_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfields/{principal_field_id}";
            // Guid.ToString yields the hyphenated 36-character form that replaces
            // {principal_field_id}.
            request.AddUrlSegment("principal_field_id", principal_field_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<PrincipalField>>(request);
        }

        /// <summary>
        /// Get a list of PrincipalField
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="keyword"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="faction_id"></param>
        /// <param name="staff_only"></param>
        public Task<ListResult<PrincipalField>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, bool? staff_only = null)
        {
            // faction_id and staff_only both default to null and are added on every call; the
            // server decides what an empty or null value means. The faction variant below moves
            // faction_id into the path instead.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfields";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("staff_only", staff_only);
            return Sdk.ExecuteAsync<ListResult<PrincipalField>>(request);
        }

        /// <summary>
        /// Get a list of principalfields by faction
        /// </summary>
        /// <param name="faction_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="keyword"></param>
        /// <param name="staff_only"></param>
        public Task<ListResult<PrincipalField>> GetPrincipalFieldByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? staff_only = null)
        {
            // This is the same query with faction_id fixed in the path. keyword comes after
            // descending in this signature, unlike Find, so positional arguments must follow each
            // method's own order.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfields/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("staff_only", staff_only);
            return Sdk.ExecuteAsync<ListResult<PrincipalField>>(request);
        }

        /// <summary>
        /// Create new principalfield
        /// </summary>
        /// <param name="principalfield"></param>
        public Task<ItemResult<PrincipalField>> CreatePrincipalFieldAsync(PrincipalField principalfield)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "principalfields";
            // The object is sent as JSON with no id in the route.
            request.AddJsonBody(principalfield);
            return Sdk.ExecuteAsync<ItemResult<PrincipalField>>(request);
        }

        /// <summary>
        /// Update principalfield
        /// </summary>
        /// <param name="principal_field_id"></param>
        /// <param name="principalfield"></param>
        public Task<ItemResult<PrincipalField>> UpdatePrincipalFieldAsync(Guid principal_field_id, PrincipalField principalfield)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "principalfields/{principal_field_id}";
            // The path id selects the record, and the body is serialized separately. Nothing here
            // checks that the two agree.
            request.AddUrlSegment("principal_field_id", principal_field_id.ToString());
            request.AddJsonBody(principalfield);
            return Sdk.ExecuteAsync<ItemResult<PrincipalField>>(request);
        }

        /// <summary>
        /// Update the principal field's priority
        /// </summary>
        /// <param name="principal_field_id"></param>
        /// <param name="priority"></param>
        public Task<ActionResult> UpdatePrincipalFieldPriorityAsync(Guid principal_field_id, int priority)
        {
            // This POST has no body, because both values travel in the path. For example, priority
            // 3 gives principalfields/<id>/update_priority/3. Only an ActionResult comes back, so
            // fetch the field again if its new state is needed.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "principalfields/{principal_field_id}/update_priority/{priority}";
            request.AddUrlSegment("principal_field_id", principal_field_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Delete principalfield
        /// </summary>
        /// <param name="principal_field_id"></param>
        public Task<ActionResult> DeletePrincipalFieldAsync(Guid principal_field_id)
        {
            // DELETE sends nothing but the id segment and returns an ActionResult.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "principalfields/{principal_field_id}";
            request.AddUrlSegment("principal_field_id", principal_field_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
