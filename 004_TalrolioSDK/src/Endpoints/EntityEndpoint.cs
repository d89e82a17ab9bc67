/*
 * Wraps the "entitys" REST resource as typed calls. Each method builds a new RestRequestEx with an
 * HTTP verb and a resource template. It then fills the path segments and the query values or JSON
 * body, and returns the unawaited task from Sdk.ExecuteAsync. Reads, creates and updates come back
 * as ItemResult<Entity>, listings as ListResult<Entity>, and deletes as ActionResult. No state is
 * kept between calls, so the methods can be called in any order.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class EntityEndpoint : EndpointBase
    {
        /// <summary>
        /// Hands the TalrolioSDK instance to EndpointBase; every method below sends its request
        /// through the inherited Sdk member.
        /// </summary>
        public EntityEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// The {entity_id} placeholder is replaced by the Guid in its default 36-character
        /// hyphenated form, so the GET goes to entitys/ followed by that text.
        /// </summary>
        public Task<ItemResult<Entity>> GetEntityAsync(Guid entity_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitys/{entity_id}";

            request.AddUrlSegment("entity_id", entity_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Entity>>(request);
        }

        /// <summary>
        /// Keyword is the third positional parameter here but the last one in the by-parent
        /// listings below, so a positional call such as Find(0, 10, "x") sets keyword, not
        /// order_by.
        /// </summary>
        public Task<ListResult<Entity>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? entity_kind_id = null, Guid? principal_id = null, Guid? product_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitys";

            // On a GET these become query string values; with the defaults the request carries
            // skip=0 and take=10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The three Guid? filters are added whether or not they hold a value; nothing here
            // leaves out a null one.
            request.AddParameter("entity_kind_id", entity_kind_id);
            request.AddParameter("principal_id", principal_id);
            request.AddParameter("product_id", product_id);
            return Sdk.ExecuteAsync<ListResult<Entity>>(request);
        }

        /// <summary>
        /// Same paging and sorting values as Find, but the parent id travels in the path instead of
        /// as a query filter.
        /// </summary>
        public Task<ListResult<Entity>> GetEntityByEntityKindAsync(Guid entity_kind_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitys/by_entitykind/{entity_kind_id}";

            request.AddUrlSegment("entity_kind_id", entity_kind_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<Entity>>(request);
        }

        public Task<ListResult<Entity>> GetEntityByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitys/by_principal/{principal_id}";

            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<Entity>>(request);
        }

        public Task<ListResult<Entity>> GetEntityByProductAsync(Guid product_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitys/by_product/{product_id}";

            request.AddUrlSegment("product_id", product_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<Entity>>(request);
        }

        public Task<ItemResult<Entity>> CreateEntityAsync(Entity entity)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "entitys";

            // The whole entity is serialized as JSON into the POST body; no id is placed in the
            // URL.
            request.AddJsonBody(entity);
            return Sdk.ExecuteAsync<ItemResult<Entity>>(request);
        }

        public Task<ItemResult<Entity>> UpdateEntityAsync(Guid entity_id, Entity entity)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "entitys/{entity_id}";

            // The path id and any id inside the serialized entity are set separately, and nothing
            // here checks that they agree.
            request.AddUrlSegment("entity_id", entity_id.ToString());
            request.AddJsonBody(entity);
            return Sdk.ExecuteAsync<ItemResult<Entity>>(request);
        }

        public Task<ActionResult> DeleteEntityAsync(Guid entity_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "entitys/{entity_id}";

            request.AddUrlSegment("entity_id", entity_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
