/*
 * Exposes the steps routes: read, list by procedure with paging, create, update, delete, and a
 * separate priority update. All methods follow one pattern. Each builds a fresh RestRequestEx with
 * a verb, a route template, filled tokens and an optional query or JSON body, and passes it to
 * Sdk.ExecuteAsync.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class StepEndpoint : EndpointBase
    {
        public StepEndpoint(TalrolioSDK api) : base(api) {}
        public Task<ItemResult<Step>> GetStepAsync(Guid step_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "steps/{step_id}";

            request.AddUrlSegment("step_id", step_id.ToString());

            
            return Sdk.ExecuteAsync<ItemResult<Step>>(request);
        }

        /// <summary>
        /// Lists the steps of one procedure; skip and take go through unchecked, so negative values
        /// reach the request as given.
        /// </summary>
        public Task<ListResult<Step>> GetStepByProcedureAsync(Guid procedure_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "steps/by_procedure/{procedure_id}";

            request.AddUrlSegment("procedure_id", procedure_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Step>>(request);
        }

        public Task<ItemResult<Step>> CreateStepAsync(Step step)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "steps";

            request.AddJsonBody(step);
            
            return Sdk.ExecuteAsync<ItemResult<Step>>(request);
        }

        public Task<ItemResult<Step>> UpdateStepAsync(Guid step_id, Step step)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "steps/{step_id}";

            request.AddUrlSegment("step_id", step_id.ToString());

            // The body and step_id are sent independently, with no check here that they match.
            request.AddJsonBody(step);
            
            return Sdk.ExecuteAsync<ItemResult<Step>>(request);
        }
        /// <summary>
        /// Priority travels in the path, not in a body: priority 3 gives
        /// steps/{id}/update_priority/3. The call uses POST and returns only an ActionResult.
        /// </summary>
        public Task<ActionResult> UpdateStepPriorityAsync(Guid step_id, int priority)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "steps/{step_id}/update_priority/{priority}";

            request.AddUrlSegment("step_id", step_id.ToString());
            // int.ToString() uses the current culture, which affects only the sign text of
            // negative values.
            request.AddUrlSegment("priority", priority.ToString());

            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ActionResult> DeleteStepAsync(Guid step_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "steps/{step_id}";

            request.AddUrlSegment("step_id", step_id.ToString());

            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
