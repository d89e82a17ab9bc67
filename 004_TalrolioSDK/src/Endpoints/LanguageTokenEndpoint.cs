/*
 * Wraps the languagetokens REST resource as independent async calls. Each builds a RestRequestEx,
 * fills a path segment, parameters or a JSON body, and awaits Sdk.ExecuteAsync, returning
 * ItemResult of LanguageToken for single items, ListResult for search and ActionResult for delete.
 * No state is kept between calls.
 */
#nullable enable
#pragma warning disable

using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class LanguageTokenEndpoint : EndpointBase
    {
        public LanguageTokenEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// GetLanguageToken
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.LanguageToken>> GetLanguageTokenAsync(Guid token_id)
        {
            // The token id replaces the {token_id} placeholder, so the segment name and brace name
            // must agree.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "languagetokens/{token_id}";
            
            request.AddUrlSegment("token_id", token_id.ToString());

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.LanguageToken>>(request, default);
        }

        /// <summary>
        /// Find
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.LanguageToken>> Find(int skip = 0, int take = 10, string? keyword = "", string? order_by = "", bool descending = false, string? platform = "")
        {
            // Search adds a platform filter on top of paging, sorting and keyword; with defaults
            // it asks for skip 0 and take 10.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "languagetokens";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // platform defaults to an empty string, so it is always added with an empty value
            // unless null is passed explicitly.
            request.AddParameter("platform", platform);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.LanguageToken>>(request, default);
        }

        /// <summary>
        /// CreateLanguageToken
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.LanguageToken>> CreateLanguageTokenAsync(Talrolio.SDK.Models.LanguageToken languagetoken)
        {
            // POSTs the token model as the JSON body to the collection path.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "languagetokens";
            request.AddJsonBody(languagetoken);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.LanguageToken>>(request, default);
        }

        /// <summary>
        /// UpdateLanguageToken
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.LanguageToken>> UpdateLanguageTokenAsync(Guid token_id, Talrolio.SDK.Models.LanguageToken languagetoken)
        {
            // The id goes into the path and the model into the body; this method does not check
            // that they match.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "languagetokens/{token_id}";
            
            request.AddUrlSegment("token_id", token_id.ToString());
            request.AddJsonBody(languagetoken);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.LanguageToken>>(request, default);
        }

        /// <summary>
        /// DeleteLanguageToken
        /// </summary>
        public async Task<Talrolio.SDK.ActionResult> DeleteLanguageTokenAsync(Guid token_id)
        {
            // DELETE carries no body and returns only an ActionResult.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "languagetokens/{token_id}";
            
            request.AddUrlSegment("token_id", token_id.ToString());

            return await Sdk.ExecuteAsync<ActionResult>(request, default);
        }
    }
}
