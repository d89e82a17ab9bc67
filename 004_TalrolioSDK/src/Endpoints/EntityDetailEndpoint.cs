/*
 * Covers the entitydetails routes with async methods that each assemble a RestRequestEx and return
 * the task from the shared Sdk's ExecuteAsync. Reads come as one item by id, a Find over the whole
 * collection with optional entity and thread filters, or listings keyed on an entity or a thread
 * in the path. Create and update send the model as JSON, and a separate POST changes priority
 * through the path alone. No state is held between calls.
 */
using RestSharp;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.SDK.Endpoints
{
    public class EntityDetailEndpoint : EndpointBase
    {
        public EntityDetailEndpoint(TalrolioSDK api) : base(api) { }

        public Task<ItemResult<EntityDetail>> GetEntityDetailAsync(System.Guid entity_detail_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "entitydetails/{entity_detail_id}";

            req.AddUrlSegment("entity_detail_id", entity_detail_id.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<EntityDetail>>(req, null);
        }

        /// <summary>
        /// All filters are parameters on the collection root. entity_id and thread_id are nullable
        /// and added even when null, while keyword and order_by are added even when empty.
        /// </summary>
        public Task<ListResult<EntityDetail>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? entity_id = null, System.Guid? thread_id = null)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "entitydetails";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("entity_id", entity_id);
            req.AddParameter("thread_id", thread_id);

            return this.Sdk.ExecuteAsync<ListResult<EntityDetail>>(req, null);
        }

        /// <summary>
        /// The entity Guid fills {entity_id} under by_entity. skip, take, order_by, descending and
        /// keyword follow with the usual defaults of 0, 10, empty, false and empty.
        /// </summary>
        public Task<ListResult<EntityDetail>> GetEntityDetailByEntityAsync(System.Guid entity_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "entitydetails/by_entity/{entity_id}";

            req.AddUrlSegment("entity_id", entity_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return this.Sdk.ExecuteAsync<ListResult<EntityDetail>>(req, null);
        }

        /// <summary>
        /// Same shape as the by-entity listing, keyed on a thread Guid under by_thread.
        /// </summary>
        public Task<ListResult<EntityDetail>> GetEntityDetailByThreadAsync(System.Guid thread_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "entitydetails/by_thread/{thread_id}";

            req.AddUrlSegment("thread_id", thread_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return this.Sdk.ExecuteAsync<ListResult<EntityDetail>>(req, null);
        }

        /// <summary>
        /// POSTs the serialized model to the collection root.
        /// </summary>
        public Task<ItemResult<EntityDetail>> CreateEntityDetailAsync(EntityDetail entitydetail)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "entitydetails";

            req.AddJsonBody(entitydetail);


            return this.Sdk.ExecuteAsync<ItemResult<EntityDetail>>(req, null);
        }

        /// <summary>
        /// The id in the path picks the record; the body carries the new values, and the two are
        /// not compared here.
        /// </summary>
        public Task<ItemResult<EntityDetail>> UpdateEntityDetailAsync(System.Guid entity_detail_id, EntityDetail entitydetail)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "entitydetails/{entity_detail_id}";

            req.AddUrlSegment("entity_detail_id", entity_detail_id.ToString());

            req.AddJsonBody(entitydetail);


            return this.Sdk.ExecuteAsync<ItemResult<EntityDetail>>(req, null);
        }

        /// <summary>
        /// Both id and priority are substituted into the path, so priority 0 gives
        /// .../update_priority/0. The POST has no body and returns an ActionResult, not the updated
        /// detail.
        /// </summary>
        public Task<ActionResult> UpdateEntityDetailPriorityAsync(System.Guid entity_detail_id, int priority)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "entitydetails/{entity_detail_id}/update_priority/{priority}";

            req.AddUrlSegment("entity_detail_id", entity_detail_id.ToString());
            req.AddUrlSegment("priority", priority.ToString());


            return this.Sdk.ExecuteAsync<ActionResult>(req, null);
        }

        /// <summary>
        /// Deletes by id; nothing but an ActionResult comes back.
        /// </summary>
        public Task<ActionResult> DeleteEntityDetailAsync(System.Guid entity_detail_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "entitydetails/{entity_detail_id}";

            req.AddUrlSegment("entity_detail_id", entity_detail_id.ToString());

            return this.Sdk.ExecuteAsync<ActionResult>(req, null);
        }
    }

}
