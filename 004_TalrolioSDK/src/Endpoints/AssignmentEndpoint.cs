using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Wraps the assignments resource, filtered either by program or by procedure.
    /// </summary>
    public class AssignmentEndpoint : EndpointBase
    {
        public AssignmentEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Find a single Assignment by ID
        /// </summary>
        /// <param name="assignment_id">Assignment ID</param>
        /// <returns>ItemResult&lt;Assignment&gt;</returns>
        public Task<ItemResult<Assignment>> GetAssignmentAsync(Guid assignment_id)
        {
            var request = new RestRequestEx(Method.GET);

            // The placeholder name and the URL segment key must stay identical.
            request.Resource = "assignments/{assignment_id}";

            request.AddUrlSegment("assignment_id", assignment_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Assignment>>(request);
        }

        /// <summary>
        /// Find a set of Assignments by Program ID
        /// </summary>
        /// <param name="program_id">Program ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;Assignment&gt;</returns>
        public Task<ListResult<Assignment>> GetAssignmentByProgramAsync(Guid program_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // The program id goes in the path, and paging and sorting go in the query string.
            // There is no keyword parameter on these routes.
            request.Resource = "assignments/by_program/{program_id}";

            request.AddUrlSegment("program_id", program_id.ToString());
            // The page is chosen by skip and take. For example, skip = 10 with take = 10 returns
            // the second page of ten. Values are sent unchecked.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Assignment>>(request);
        }

        /// <summary>
        /// Find a set of Assignments by Procedure ID
        /// </summary>
        /// <param name="procedure_id">Procedure ID</param>
        /// <param name="skip">Skip x amount of records (Default: 0)</param>
        /// <param name="take">Obtain x amount of records (Default: 10)</param>
        /// <param name="order_by">Order records by field value</param>
        /// <param name="descending">Descending (Default: false)</param>
        /// <returns>ListResult&lt;Assignment&gt;</returns>
        public Task<ListResult<Assignment>> GetAssignmentByProcedureAsync(Guid procedure_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);

            // Procedure-scoped listing, with parameters identical to the by_program query.
            request.Resource = "assignments/by_procedure/{procedure_id}";

            request.AddUrlSegment("procedure_id", procedure_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Assignment>>(request);
        }

        /// <summary>
        /// Creates an assignment through POST. Any id in the result comes from the server response.
        /// </summary>
        public Task<ItemResult<Assignment>> CreateAssignmentAsync(Assignment assignment)
        {
            var request = new RestRequestEx(Method.POST);

            request.Resource = "assignments";

            // The whole Assignment object becomes the JSON request body.
            request.AddJsonBody(assignment);

            return Sdk.ExecuteAsync<ItemResult<Assignment>>(request);
        }

        /// <summary>
        /// Update an Assignment
        /// </summary>
        /// <param name="assignment_id">Assignment ID</param>
        /// <param name="assignment">Data</param>
        /// <returns>ItemResult&lt;Assignment&gt;</returns>
        public Task<ItemResult<Assignment>> UpdateAssignmentAsync(Guid assignment_id, Assignment assignment)
        {
            var request = new RestRequestEx(Method.PUT);

            request.Resource = "assignments/{assignment_id}";

            // The id of the record to replace comes only from this path segment.
            request.AddUrlSegment("assignment_id", assignment_id.ToString());

            request.AddJsonBody(assignment);

            return Sdk.ExecuteAsync<ItemResult<Assignment>>(request);
        }

        /// <summary>
        /// Delete an Assignment
        /// </summary>
        /// <param name="assignment_id">Assignment ID</param>
        /// <returns>ActionResult</returns>
        public Task<ActionResult> DeleteAssignmentAsync(Guid assignment_id)
        {
            var request = new RestRequestEx(Method.DELETE);

            // DELETE returns an ActionResult with no item data.
            request.Resource = "assignments/{assignment_id}";

            request.AddUrlSegment("assignment_id", assignment_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
