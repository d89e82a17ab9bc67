/*
 * Covers the stepmetas routes: read one, list those of a step with paging, create, update, reorder
 * by priority and delete. Each method builds one RestRequestEx, fills Guid and int route tokens,
 * and adds query values or a JSON body. It then returns the task from Sdk.ExecuteAsync unawaited.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class StepMetaEndpoint : EndpointBase
    {
        public StepMetaEndpoint(TalrolioSDK api) : base(api) {}
        public Task<ItemResult<StepMeta>> GetStepMetaAsync(Guid step_meta_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "stepmetas/{step_meta_id}";

            request.AddUrlSegment("step_meta_id", step_meta_id.ToString());

            
            return Sdk.ExecuteAsync<ItemResult<StepMeta>>(request);
        }

        /// <summary>
        /// Lists the entries for one step; the four paging and ordering values are added on every
        /// call, defaults included.
        /// </summary>
        public Task<ListResult<StepMeta>> GetStepMetaByStepAsync(Guid step_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "stepmetas/by_step/{step_id}";

            request.AddUrlSegment("step_id", step_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<StepMeta>>(request);
        }

        public Task<ItemResult<StepMeta>> CreateStepMetaAsync(StepMeta stepmeta)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "stepmetas";

            // POSTs to the collection route with the object as JSON; there is no id token to fill.
            request.AddJsonBody(stepmeta);
            
            return Sdk.ExecuteAsync<ItemResult<StepMeta>>(request);
        }

        public Task<ItemResult<StepMeta>> UpdateStepMetaAsync(Guid step_meta_id, StepMeta stepmeta)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "stepmetas/{step_meta_id}";

            request.AddUrlSegment("step_meta_id", step_meta_id.ToString());

            // The URL id and the body are independent here; nothing checks that they agree.
            request.AddJsonBody(stepmeta);
            
            return Sdk.ExecuteAsync<ItemResult<StepMeta>>(request);
        }
        /// <summary>
        /// Like the step priority call, this POSTs with both values in the path and no body; for
        /// priority 5 the path ends in update_priority/5.
        /// </summary>
        public Task<ActionResult> UpdateStepMetaPriorityAsync(Guid step_meta_id, int priority)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "stepmetas/{step_meta_id}/update_priority/{priority}";

            request.AddUrlSegment("step_meta_id", step_meta_id.ToString());
            request.AddUrlSegment("priority", priority.ToString());

            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ActionResult> DeleteStepMetaAsync(Guid step_meta_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "stepmetas/{step_meta_id}";

            request.AddUrlSegment("step_meta_id", step_meta_id.ToString());

            
            // Delete returns an ActionResult, so callers get no StepMeta back.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
