/*
 * Maps the contentbuilders routes to async methods that assemble a RestRequestEx and return the
 * Sdk's ExecuteAsync task unawaited. Find and the faction listing share the same paging, sort and
 * keyword values. Find takes the faction as an optional filter, while the faction listing puts it
 * in the path. A builder_enabled flag can narrow either one. Writes send the model as JSON, and
 * priority changes travel entirely in the path.
 */
using RestSharp;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.SDK.Endpoints
{
    public class ContentBuilderEndpoint : EndpointBase
    {
        public ContentBuilderEndpoint(TalrolioSDK api) : base(api) { }

        public Task<ItemResult<ContentBuilder>> GetContentBuilderAsync(System.Guid content_builder_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "contentbuilders/{content_builder_id}";

            req.AddUrlSegment("content_builder_id", content_builder_id.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<ContentBuilder>>(req, null);
        }

        /// <summary>
        /// Queries the collection root, so every filter is a parameter: skip, take, order_by,
        /// descending and keyword always, plus faction_id and builder_enabled. The method's
        /// argument order differs from the order in which the parameters are added, and callers
        /// passing them positionally must follow the signature.
        /// </summary>
        public Task<ListResult<ContentBuilder>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? faction_id = null, bool? builder_enabled = null)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "contentbuilders";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            // The two nullable filters are handed to AddParameter even when null; this code does
            // not drop them itself.
            req.AddParameter("faction_id", faction_id);
            req.AddParameter("builder_enabled", builder_enabled);

            return this.Sdk.ExecuteAsync<ListResult<ContentBuilder>>(req, null);
        }

        /// <summary>
        /// Same filters as Find, except the faction Guid is required and fills the by_faction path
        /// segment instead of being a parameter.
        /// </summary>
        public Task<ListResult<ContentBuilder>> GetContentBuilderByFactionAsync(System.Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? builder_enabled = null)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "contentbuilders/by_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("builder_enabled", builder_enabled);

            return this.Sdk.ExecuteAsync<ListResult<ContentBuilder>>(req, null);
        }

        public Task<ItemResult<ContentBuilder>> CreateContentBuilderAsync(ContentBuilder contentbuilder)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "contentbuilders";

            req.AddJsonBody(contentbuilder);


            return this.Sdk.ExecuteAsync<ItemResult<ContentBuilder>>(req, null);
        }

        /// <summary>
        /// The id goes into the path and the model into the body, with no check that they match.
        /// </summary>
        public Task<ItemResult<ContentBuilder>> UpdateContentBuilderAsync(System.Guid content_builder_id, ContentBuilder contentbuilder)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "contentbuilders/{content_builder_id}";

            req.AddUrlSegment("content_builder_id", content_builder_id.ToString());

            req.AddJsonBody(contentbuilder);


            return this.Sdk.ExecuteAsync<ItemResult<ContentBuilder>>(req, null);
        }

        /// <summary>
        /// A POST with no body; for example priority 2 produces
        /// contentbuilders/{id}/update_priority/2, and the result is only an ActionResult.
        /// </summary>
        public Task<ActionResult> UpdateContentBuilderPriorityAsync(System.Guid content_builder_id, int priority)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "contentbuilders/{content_builder_id}/update_priority/{priority}";

            req.AddUrlSegment("content_builder_id", content_builder_id.ToString());
            req.AddUrlSegment("priority", priority.ToString());


            return this.Sdk.ExecuteAsync<ActionResult>(req, null);
        }

        /// <summary>
        /// Deletes by id; no model is returned.
        /// </summary>
        public Task<ActionResult> DeleteContentBuilderAsync(System.Guid content_builder_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "contentbuilders/{content_builder_id}";

            req.AddUrlSegment("content_builder_id", content_builder_id.ToString());

            return this.Sdk.ExecuteAsync<ActionResult>(req, null);
        }
    }

}
