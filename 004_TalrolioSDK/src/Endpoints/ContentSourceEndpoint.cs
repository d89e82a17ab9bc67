/*
 * Turns the contentsources routes into async methods that build a RestRequestEx and return the
 * Sdk's ExecuteAsync task. A content source is looked up against two entry Guids, a primary and a
 * secondary. The Find method can filter on either or both as optional parameters. Two listing
 * methods each place one of them in the path. Every list call adds skip, take, order_by,
 * descending and keyword. Create and update serialize the model as JSON.
 */
using RestSharp;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.SDK.Endpoints
{
    public class ContentSourceEndpoint : EndpointBase
    {
        public ContentSourceEndpoint(TalrolioSDK api) : base(api) { }

        public Task<ItemResult<ContentSource>> GetContentSourceAsync(System.Guid content_source_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "contentsources/{content_source_id}";

            req.AddUrlSegment("content_source_id", content_source_id.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<ContentSource>>(req, null);
        }

        /// <summary>
        /// Searches the collection root. The defaults ask for the first 10 rows with an empty
        /// keyword and sort field, and with no entry filter given.
        /// </summary>
        public Task<ListResult<ContentSource>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? entry_id_primary = null, System.Guid? entry_id_secondary = null)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "contentsources";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            // Both entry filters are passed even when null, so a caller can supply one, both or
            // neither.
            req.AddParameter("entry_id_primary", entry_id_primary);
            req.AddParameter("entry_id_secondary", entry_id_secondary);

            return this.Sdk.ExecuteAsync<ListResult<ContentSource>>(req, null);
        }

        /// <summary>
        /// Lists by the primary entry: the Guid replaces {entry_id} under by_entryprimary, and the
        /// five paging, sort and keyword values follow as parameters.
        /// </summary>
        public Task<ListResult<ContentSource>> GetContentSourceByEntryPrimaryAsync(System.Guid entry_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "contentsources/by_entryprimary/{entry_id}";

            req.AddUrlSegment("entry_id", entry_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return this.Sdk.ExecuteAsync<ListResult<ContentSource>>(req, null);
        }

        /// <summary>
        /// Identical to the primary lookup except for the by_entrysecondary route; both use the
        /// same {entry_id} placeholder name.
        /// </summary>
        public Task<ListResult<ContentSource>> GetContentSourceByEntrySecondaryAsync(System.Guid entry_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "contentsources/by_entrysecondary/{entry_id}";

            req.AddUrlSegment("entry_id", entry_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);

            return this.Sdk.ExecuteAsync<ListResult<ContentSource>>(req, null);
        }

        public Task<ItemResult<ContentSource>> CreateContentSourceAsync(ContentSource contentsource)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "contentsources";

            req.AddJsonBody(contentsource);


            return this.Sdk.ExecuteAsync<ItemResult<ContentSource>>(req, null);
        }

        /// <summary>
        /// PUT with the id in the path and the model as the JSON body.
        /// </summary>
        public Task<ItemResult<ContentSource>> UpdateContentSourceAsync(System.Guid content_source_id, ContentSource contentsource)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "contentsources/{content_source_id}";

            req.AddUrlSegment("content_source_id", content_source_id.ToString());

            req.AddJsonBody(contentsource);


            return this.Sdk.ExecuteAsync<ItemResult<ContentSource>>(req, null);
        }

        /// <summary>
        /// Deletes by id and returns only an ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteContentSourceAsync(System.Guid content_source_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "contentsources/{content_source_id}";

            req.AddUrlSegment("content_source_id", content_source_id.ToString());

            return this.Sdk.ExecuteAsync<ActionResult>(req, null);
        }
    }

}
