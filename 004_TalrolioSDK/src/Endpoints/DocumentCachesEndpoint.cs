/*
 * Exposes one paged, filtered listing of a faction's document caches, sent as a single GET through
 * the shared SDK's ExecuteAsync.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models;
using Newtonsoft.Json;

namespace Talrolio.SDK.Endpoints
{
    public class DocumentCachesEndpoint : EndpointBase
    {
        public DocumentCachesEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// A GET to documentcaches/by_faction_hidden/{faction_id}. skip, take, both include flags
        /// and keyword are always added as query parameters. With the defaults the request asks for
        /// skip 0 and take 10, with both include flags false and an empty keyword.
        /// </summary>
        public Task<ListResult<DocumentCache>> GetDocumentCacheByFactionHiddenAsync(Guid faction_id, bool include_hidden = false, bool include_unverified = false, int skip = 0, int take = 10, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "documentcaches/by_faction_hidden/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("include_hidden", include_hidden);
            request.AddParameter("include_unverified", include_unverified);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<DocumentCache>>(request);
        }
    }
}
