/*
 * Saves translations and pages through the translations for one language. UpsertTranslationAsync
 * posts a Translation as JSON. FindForTranslating sends paging and filter values as query
 * parameters and returns a ListResult of Translation.
 */
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models;
using System.Threading.Tasks;
using RestSharp;
using System;
using System.Net.Http.Headers;

namespace Talrolio.SDK.Endpoints
{
    public class TranslationsEndpoint : EndpointBase
    {
        public TranslationsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        
        public Task<ItemResult<Translation>> UpsertTranslationAsync(
            Translation translation) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "translations/upsert"
            };
            request.AddJsonBody(translation);

            return this.Sdk.ExecuteAsync<ItemResult<Translation>>(request); 
        }
        
        /// <summary>
        /// platform and keyword default to empty strings and only_blank defaults to false. All five
        /// values are added on every call, defaults included.
        /// </summary>
        public Task<ListResult<Translation>> FindForTranslating(
            Guid language_id,
            int skip = 0,
            int take = 10,
            string platform = "",
            string keyword = "",
            bool only_blank = false) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "translations/for_translating/{language_id}"
            };
            // The language id fills the path placeholder and is not sent as a query value.
            request.AddUrlSegment("language_id", language_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("keyword", keyword);
            request.AddParameter("platform", platform);
            request.AddParameter("only_blank", only_blank);

            return this.Sdk.ExecuteAsync<ListResult<Translation>>(request); 
        }
    }
}
