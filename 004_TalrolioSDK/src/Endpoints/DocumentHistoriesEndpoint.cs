/*
 * Reads document history lists, either for a principal or for a faction account, each as one GET
 * request sent through the shared SDK.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models;
using Newtonsoft.Json;

namespace Talrolio.SDK.Endpoints
{
    public class DocumentHistoriesEndpoint : EndpointBase
    {
        public DocumentHistoriesEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// skip and take have no defaults here, unlike most paged calls in these endpoints, so
        /// callers must always pass them. For example, skip 20 with take 10 asks for the third page
        /// of ten. The path uses the documenthistorys spelling, which has to match the server
        /// route.
        /// </summary>
        public Task<ListResult<DocumentHistory>> GetForPrincipalAsync(Guid principal_id, int skip, int take)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "documenthistorys/for_principal/{principal_id}";
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<DocumentHistory>>(request);
        }

        /// <summary>
        /// Follows the same paging contract as GetForPrincipalAsync, keyed by faction_id under
        /// for_faction_account.
        /// </summary>
        public Task<ListResult<DocumentHistory>> GetForFactionAccountAsync(Guid faction_id, int skip, int take)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "documenthistorys/for_faction_account/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<DocumentHistory>>(request);
        }
    }
}
