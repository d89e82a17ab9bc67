/*
 * Wraps the principalfielddatas REST resource. Each method creates a RestRequestEx, substitutes
 * Guid path segments, adds query parameters or a JSON body, and returns the unawaited task from
 * Sdk.ExecuteAsync. The three list methods share paging, ordering, keyword and staff parameters.
 * They differ in whether principal_field_id and principal_id travel as query filters or one of
 * them sits in the path. The single-item read is keyed by both the principal id and the data id,
 * while update and delete use the data id alone.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class PrincipalFieldDataEndpoint : EndpointBase
    {
        public PrincipalFieldDataEndpoint(TalrolioSDK api) : base(api) { }

        /// <summary>
        /// Get a single PrincipalFieldData
        /// </summary>
        /// <param name="principal_id"></param>
        /// <param name="principal_field_data_id"></param>
        public Task<ItemResult<PrincipalFieldData>> GetPrincipalFieldDataAsync(Guid principal_id, Guid principal_field_data_id)
        {
            var request = new RestRequestEx(Method.GET);
            // This is the only route in this class that needs principal_id alongside
            // principal_field_data_id. Both segment names below must match these placeholders
            // exactly.
            request.Resource = "principalfielddatas/{principal_id}/{principal_field_data_id}";
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddUrlSegment("principal_field_data_id", principal_field_data_id.ToString());

            // The task is handed back unawaited, so the caller sees the result or failure only
            // when it awaits.
            return Sdk.ExecuteAsync<ItemResult<PrincipalFieldData>>(request);
        }

        /// <summary>
        /// Get a list of PrincipalFieldData
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="keyword"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="principal_field_id"></param>
        /// <param name="principal_id"></param>
        /// <param name="staff"></param>
        public Task<ListResult<PrincipalFieldData>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? principal_field_id = null, Guid? principal_id = null, bool? staff = null)
        {
            // staff defaults to null rather than to a boolean, so a caller who omits it does not
            // pick a staff value. The principal list's enabled filter, by contrast, defaults to
            // true.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfielddatas";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Both ids are optional query filters here. The by_principalfield and by_principal
            // routes each move one of them into the path instead.
            request.AddParameter("principal_field_id", principal_field_id);
            request.AddParameter("principal_id", principal_id);
            request.AddParameter("staff", staff);
            return Sdk.ExecuteAsync<ListResult<PrincipalFieldData>>(request);
        }

        /// <summary>
        /// Get a list of principalfielddatas by principalfield
        /// </summary>
        /// <param name="principal_field_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="keyword"></param>
        /// <param name="staff"></param>
        public Task<ListResult<PrincipalFieldData>> GetPrincipalFieldDataByPrincipalFieldAsync(Guid principal_field_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? staff = null)
        {
            // principal_field_id is now a path segment, and principal_id is not sent at all.
            // keyword follows descending in this signature, unlike Find, so positional arguments
            // cannot be copied between the two.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfielddatas/by_principalfield/{principal_field_id}";
            request.AddUrlSegment("principal_field_id", principal_field_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("staff", staff);
            return Sdk.ExecuteAsync<ListResult<PrincipalFieldData>>(request);
        }

        /// <summary>
        /// Get a list of principalfielddatas by principal
        /// </summary>
        /// <param name="principal_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="keyword"></param>
        /// <param name="staff"></param>
        public Task<ListResult<PrincipalFieldData>> GetPrincipalFieldDataByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? staff = null)
        {
            // This matches the principal-field variant except that principal_id fills the path and
            // principal_field_id is dropped. Paging works the same way: with take 10, skip 10 asks
            // for the second page.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "principalfielddatas/by_principal/{principal_id}";
            request.AddUrlSegment("principal_id", principal_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("staff", staff);
            return Sdk.ExecuteAsync<ListResult<PrincipalFieldData>>(request);
        }

        /// <summary>
        /// Create new principalfielddata
        /// </summary>
        /// <param name="principalfielddata"></param>
        public Task<ItemResult<PrincipalFieldData>> CreatePrincipalFieldDataAsync(PrincipalFieldData principalfielddata)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "principalfielddatas";
            // The whole PrincipalFieldData object is serialized as the body, and no path segment
            // is set.
            request.AddJsonBody(principalfielddata);
            return Sdk.ExecuteAsync<ItemResult<PrincipalFieldData>>(request);
        }

        /// <summary>
        /// Update principalfielddata
        /// </summary>
        /// <param name="principal_field_data_id"></param>
        /// <param name="principalfielddata"></param>
        public Task<ItemResult<PrincipalFieldData>> UpdatePrincipalFieldDataAsync(Guid principal_field_data_id, PrincipalFieldData principalfielddata)
        {
            var request = new RestRequestEx(Method.PUT);
            // Unlike the single-item GET, this route carries only the data id, so updating a
            // record does not need its principal_id.
            request.Resource = "principalfielddatas/{principal_field_data_id}";
            request.AddUrlSegment("principal_field_data_id", principal_field_data_id.ToString());
            request.AddJsonBody(principalfielddata);
            return Sdk.ExecuteAsync<ItemResult<PrincipalFieldData>>(request);
        }

        /// <summary>
        /// Delete principalfielddata
        /// </summary>
        /// <param name="principal_field_data_id"></param>
        public Task<ActionResult> DeletePrincipalFieldDataAsync(Guid principal_field_data_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "principalfielddatas/{principal_field_data_id}";
            // Delete is also keyed by the data id alone. It returns an ActionResult with no
            // PrincipalFieldData.
            request.AddUrlSegment("principal_field_data_id", principal_field_data_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
