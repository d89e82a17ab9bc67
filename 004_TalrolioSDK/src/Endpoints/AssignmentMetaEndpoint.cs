using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Wraps the assignmentmetas resource. The list routes filter by parent assignment or by step
    /// meta id.
    /// </summary>
    public class AssignmentMetaEndpoint : EndpointBase
    {
        public AssignmentMetaEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Find a single AssignmentMeta by ID
        /// </summary>
        /// <param name="assignment_meta_id">AssignmentMeta ID</param>
        /// <returns>ItemResult&lt;AssignmentMeta&gt;</returns>
        public Task<ItemResult<AssignmentMeta>> GetAssignmentMetaAsync(Guid assignment_meta_id)
        {
            var request = new RestRequestEx(Method.GET);

            // The placeholder must match the "assignment_meta_id" key in AddUrlSegment.
            request.Resource = "assignmentmetas/{assignment_meta_id}";

            request.AddUrlSegment("assignment_meta_id", assignment_meta_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<AssignmentMeta>>(request);
        }

        /// <summary>
        /// Find a set of AssignmentMetas by Assignment ID
        /// </summary>
        /// <param name="assignment_id">Assignment ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;AssignmentMeta&gt;</returns>
        public Task<ListResult<AssignmentMeta>> GetAssignmentMetaByAssignmentAsync(Guid assignment_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // Lists the metas under one assignment. The parent id goes in the path, and paging
            // goes in the query string.
            request.Resource = "assignmentmetas/by_assignment/{assignment_id}";

            request.AddUrlSegment("assignment_id", assignment_id.ToString());
            // skip and take choose the page. For example, skip = 30 with take = 10 returns records
            // 31 to 40. No client-side check is made.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<AssignmentMeta>>(request);
        }

        /// <summary>
        /// Find a set of AssignmentMetas by StepMeta ID
        /// </summary>
        /// <param name="step_meta_id">StepMeta ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;AssignmentMeta&gt;</returns>
        public Task<ListResult<AssignmentMeta>> GetAssignmentMetaByStepMetaAsync(Guid step_meta_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // Lists metas linked to one step meta, with the same paging contract as by_assignment.
            request.Resource = "assignmentmetas/by_stepmeta/{step_meta_id}";

            request.AddUrlSegment("step_meta_id", step_meta_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<AssignmentMeta>>(request);
        }

        /// <summary>
        /// POST to the collection with the object as its JSON body. There is no id in the route.
        /// </summary>
        public Task<ItemResult<AssignmentMeta>> CreateAssignmentMetaAsync(AssignmentMeta assignmentmeta)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "assignmentmetas";

            request.AddJsonBody(assignmentmeta);

            return Sdk.ExecuteAsync<ItemResult<AssignmentMeta>>(request);
        }

        /// <summary>
        /// Update an AssignmentMeta
        /// </summary>
        /// <param name="assignment_meta_id">AssignmentMeta ID</param>
        /// <param name="assignmentmeta">Data</param>
        /// <returns>ItemResult&lt;AssignmentMeta&gt;</returns>
        public Task<ItemResult<AssignmentMeta>> UpdateAssignmentMetaAsync(Guid assignment_meta_id, AssignmentMeta assignmentmeta)
        {
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "assignmentmetas/{assignment_meta_id}";

            // The path id picks the record. The JSON body replaces its data.
            request.AddUrlSegment("assignment_meta_id", assignment_meta_id.ToString());

            request.AddJsonBody(assignmentmeta);

            return Sdk.ExecuteAsync<ItemResult<AssignmentMeta>>(request);
        }

        /// <summary>
        /// Delete an AssignmentMeta
        /// </summary>
        /// <param name="assignment_meta_id">AssignmentMeta ID</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeleteAssignmentMetaAsync(Guid assignment_meta_id)
        {
            var request = new RestRequestEx(Method.DELETE);

            // Deleting uses the item route. The result is only an ActionResult.
            request.Resource = "assignmentmetas/{assignment_meta_id}";

            request.AddUrlSegment("assignment_meta_id", assignment_meta_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
