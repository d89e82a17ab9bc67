/*
 * Wraps the languages REST resource with get, search, create, update and delete calls. Each builds
 * a single RestRequestEx, adds a path segment, parameters or a JSON body, and awaits
 * Sdk.ExecuteAsync for ItemResult, ListResult or ActionResult. No state is shared, and unlike the
 * other endpoints there are no filtered by_ lookups.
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
    public class LanguageEndpoint : EndpointBase
    {
        public LanguageEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// GetLanguage
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Language>> GetLanguageAsync(Guid language_id)
        {
            // The language id fills the {language_id} segment through AddUrlSegment.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "languages/{language_id}";
            
            request.AddUrlSegment("language_id", language_id.ToString());

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Language>>(request, default);
        }

        /// <summary>
        /// Find
        /// </summary>
        public async Task<Talrolio.SDK.ListResult<Talrolio.SDK.Models.Language>> Find(int skip = 0, int take = 10, string? keyword = "", string? order_by = "", bool descending = false)
        {
            // Only paging, sorting and keyword are offered; default call sends skip 0, take 10,
            // empty order_by and keyword, descending false.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "languages";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return await Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.Language>>(request, default);
        }

        /// <summary>
        /// CreateLanguage
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Language>> CreateLanguageAsync(Talrolio.SDK.Models.Language language)
        {
            // POSTs the language model as JSON to the collection path with no path segment.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "languages";
            request.AddJsonBody(language);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Language>>(request, default);
        }

        /// <summary>
        /// UpdateLanguage
        /// </summary>
        public async Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Language>> UpdateLanguageAsync(Guid language_id, Talrolio.SDK.Models.Language language)
        {
            // Both the path id and the JSON body are sent as given; this method does not reconcile
            // them.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "languages/{language_id}";
            
            request.AddUrlSegment("language_id", language_id.ToString());
            request.AddJsonBody(language);

            return await Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.Language>>(request, default);
        }

        /// <summary>
        /// DeleteLanguage
        /// </summary>
        public async Task<Talrolio.SDK.ActionResult> DeleteLanguageAsync(Guid language_id)
        {
            // DELETE with no body; the result is an ActionResult rather than the item.
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "languages/{language_id}";
            
            request.AddUrlSegment("language_id", language_id.ToString());

            return await Sdk.ExecuteAsync<ActionResult>(request, default);
        }
    }
}
