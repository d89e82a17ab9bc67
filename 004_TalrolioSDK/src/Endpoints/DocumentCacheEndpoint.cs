namespace Talrolio.SDK.Endpoints
{
    using Models;
    using RestSharp;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Wraps the cached document routes; the listings add a keyword search and a verified filter to
    /// the usual paging.
    /// </summary>
    public class DocumentCacheEndpoint : EndpointBase
    {
        public DocumentCacheEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns single DocumentCache object
        /// </summary>
        public Task<ItemResult<DocumentCache>> GetDocumentCacheAsync(Guid document_cache_id)
        {
            var req = new RestRequestEx(Method.GET);

            // A single cached document is addressed by its own id.
            req.Resource = "documentcaches/{document_cache_id}";
	    req.AddUrlSegment("document_cache_id", document_cache_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<DocumentCache>>(req);
        }


        /// <summary>
        /// Get multiple DocumentCaches resources
        /// </summary>
        /// <param name='skip'>
        /// Results to omit from the response
        /// </param>
        /// <param name='take'>
        /// Results to return in the response
        /// </param>
        /// <param name='order_by'>
        /// Field for the server to order responses
        /// </param>
        /// <param name='descending'>
        /// Flag to indicate that descending order is desired
        /// </param>
        /// <param name='keyword'>
        /// keyword search term
        /// </param>
        /// <param name='verified'>
        /// Verified
        /// </param>
        /// <param name='faction_id'>
        /// Faction
        /// </param>
        public Task<ListResult<DocumentCache>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, bool? verified = true)
        {
            // Searches all cached documents; faction_id and verified are optional filters sent as
            // query values.
            var req = new RestRequestEx(Method.GET);

            req.Resource = "documentcaches";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            // A null faction_id is passed straight to AddParameter, so how the query carries it
            // depends on RestSharp.
            req.AddParameter("faction_id", faction_id);
            // verified defaults to true, so callers see only verified documents unless they pass
            // false or null.
            req.AddParameter("verified", verified);

            return Sdk.ExecuteAsync<ListResult<DocumentCache>>(req);
        }

        /// <summary>
        /// Get multiple DocumentCaches resources
        /// </summary>
        /// <param name='keyword'>
        /// keyword search term
        /// </param>
        /// <param name='skip'>
        /// Results to omit from the response
        /// </param>
        /// <param name='take'>
        /// Results to return in the response
        /// </param>
        /// <param name='order_by'>
        /// Field for the server to order responses
        /// </param>
        /// <param name='descending'>
        /// Flag to indicate that descending order is desired
        /// </param>
        public Task<ListResult<DocumentCache>> GetDocumentCacheByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? verified = true)
        {
            var req = new RestRequestEx(Method.GET);

            // Same filters as Find, but the faction is fixed by the path segment instead of the
            // query.
            req.Resource = "documentcaches/by_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            // verified again defaults to true here.
            req.AddParameter("verified", verified);

            return Sdk.ExecuteAsync<ListResult<DocumentCache>>(req);
        }


        /// <summary>
        /// Creates a new DocumentCache object
        /// </summary>
        public Task<ItemResult<DocumentCache>> CreateDocumentCacheAsync(DocumentCache documentcache)
        {
            var req = new RestRequestEx(Method.POST);

            req.Resource = "documentcaches";

            // The document cache object is sent whole as the JSON body.
            req.AddJsonBody(documentcache);

            return Sdk.ExecuteAsync<ItemResult<DocumentCache>>(req);
        }
        /// <summary>
        /// Updates a DocumentCache object
        /// </summary>
        public Task<ItemResult<DocumentCache>> UpdateDocumentCacheAsync(Guid document_cache_id, DocumentCache documentcache)
        {
            var req = new RestRequestEx(Method.PUT);

            // Update replaces the cached document named by the path id with the body.
            req.Resource = "documentcaches/{document_cache_id}";

            req.AddUrlSegment("document_cache_id", document_cache_id.ToString());

            req.AddJsonBody(documentcache);

            return Sdk.ExecuteAsync<ItemResult<DocumentCache>>(req);
        }
        /// <summary>
        /// Deletes a DocumentCache object
        /// </summary>
        public Task<ActionResult> DeleteDocumentCacheAsync(Guid document_cache_id)
        {
            var req = new RestRequestEx(Method.DELETE);

            req.Resource = "documentcaches/{document_cache_id}";

            req.AddUrlSegment("document_cache_id", document_cache_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
