/*
 * Exposes the "entitykinds" REST resource. Each call builds a new RestRequestEx, fills the path
 * placeholder and the query values or JSON body, and returns the unawaited task from
 * Sdk.ExecuteAsync. Lists can cover the whole collection with optional filters or be scoped to one
 * faction through the path, and both forms accept an optional enabled flag.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class EntityKindEndpoint : EndpointBase
    {
        public EntityKindEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<EntityKind>> GetEntityKindAsync(Guid entity_kind_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitykinds/{entity_kind_id}";

            request.AddUrlSegment("entity_kind_id", entity_kind_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<EntityKind>>(request);
        }

        /// <summary>
        /// Keyword comes before order_by here, while GetEntityKindByFactionAsync takes order_by
        /// first, so positional string arguments do not carry over between the two.
        /// </summary>
        public Task<ListResult<EntityKind>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitykinds";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            // Enabled is a bool?, so a caller can leave it unset; descending, a plain bool, always
            // carries true or false.
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<EntityKind>>(request);
        }

        public Task<ListResult<EntityKind>> GetEntityKindByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitykinds/by_faction/{faction_id}";

            // Faction_id is a query filter in Find but a path segment here, giving
            // entitykinds/by_faction/ followed by the Guid.
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<EntityKind>>(request);
        }

        public Task<ItemResult<EntityKind>> CreateEntityKindAsync(EntityKind entitykind)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "entitykinds";

            request.AddJsonBody(entitykind);
            return Sdk.ExecuteAsync<ItemResult<EntityKind>>(request);
        }

        public Task<ItemResult<EntityKind>> UpdateEntityKindAsync(Guid entity_kind_id, EntityKind entitykind)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "entitykinds/{entity_kind_id}";

            // The path id and the body are added independently: the id shapes the URL and the body
            // carries the new values.
            request.AddUrlSegment("entity_kind_id", entity_kind_id.ToString());
            request.AddJsonBody(entitykind);
            return Sdk.ExecuteAsync<ItemResult<EntityKind>>(request);
        }

        public Task<ActionResult> DeleteEntityKindAsync(Guid entity_kind_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "entitykinds/{entity_kind_id}";

            request.AddUrlSegment("entity_kind_id", entity_kind_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
