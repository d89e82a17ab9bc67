/*
 * Maps the "entitytranslations" REST resource onto typed calls. Each method creates its own
 * RestRequestEx, substitutes ids into the resource template, and adds paging and sorting as query
 * values or the object as a JSON body. It then returns the task from Sdk.ExecuteAsync without
 * awaiting it. There is no collection-wide Find and no keyword parameter, so lists are reached
 * only by faction or by language.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class EntityTranslationEndpoint : EndpointBase
    {
        public EntityTranslationEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<EntityTranslation>> GetEntityTranslationAsync(Guid entity_translation_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitytranslations/{entity_translation_id}";

            request.AddUrlSegment("entity_translation_id", entity_translation_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<EntityTranslation>>(request);
        }

        /// <summary>
        /// Lists one faction's translations. The faction Guid fills the path, while skip, take,
        /// order_by and descending go as query values; the defaults send skip=0 and take=10.
        /// </summary>
        public Task<ListResult<EntityTranslation>> GetEntityTranslationByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitytranslations/by_faction/{faction_id}";

            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<EntityTranslation>>(request);
        }

        /// <summary>
        /// Same shape as the faction listing, keyed by language_id in the path instead.
        /// </summary>
        public Task<ListResult<EntityTranslation>> GetEntityTranslationByLanguageAsync(Guid language_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "entitytranslations/by_language/{language_id}";

            request.AddUrlSegment("language_id", language_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<EntityTranslation>>(request);
        }

        public Task<ItemResult<EntityTranslation>> CreateEntityTranslationAsync(EntityTranslation entitytranslation)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "entitytranslations";

            // POSTs to the collection root with the translation serialized as JSON, and reads the
            // response as a single ItemResult.
            request.AddJsonBody(entitytranslation);
            return Sdk.ExecuteAsync<ItemResult<EntityTranslation>>(request);
        }

        public Task<ItemResult<EntityTranslation>> UpdateEntityTranslationAsync(Guid entity_translation_id, EntityTranslation entitytranslation)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "entitytranslations/{entity_translation_id}";

            // The id fills the path while the body carries the translation; the two are not
            // compared here.
            request.AddUrlSegment("entity_translation_id", entity_translation_id.ToString());
            request.AddJsonBody(entitytranslation);
            return Sdk.ExecuteAsync<ItemResult<EntityTranslation>>(request);
        }

        /// <summary>
        /// DELETE returns ActionResult rather than ItemResult, so callers get no EntityTranslation
        /// back.
        /// </summary>
        public Task<ActionResult> DeleteEntityTranslationAsync(Guid entity_translation_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "entitytranslations/{entity_translation_id}";

            request.AddUrlSegment("entity_translation_id", entity_translation_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
