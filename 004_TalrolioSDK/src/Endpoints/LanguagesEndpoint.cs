/*
 * Issues one GET to languages/{faction_id}/autotranslate with the faction Guid substituted,
 * returning the task from Sdk.ExecuteAsync; unlike the other listings, it sends no skip, take or
 * sorting values.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class LanguagesEndpoint : EndpointBase
    {
        public LanguagesEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ListResult<Language>> GetForAutoTranslation(Guid faction_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "languages/{faction_id}/autotranslate";

            request.AddUrlSegment("faction_id", faction_id.ToString());
            return Sdk.ExecuteAsync<ListResult<Language>>(request);
        }
    }
}
