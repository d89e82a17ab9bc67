/*
 * Wraps the templates routes: read by id, a keyword and kind search with paging, and create,
 * update and delete. Every method builds one RestRequestEx and returns the task from
 * Sdk.ExecuteAsync unawaited.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class TemplateEndpoint : EndpointBase
    {
        public TemplateEndpoint(TalrolioSDK api) : base(api) {}
        public Task<ItemResult<Template>> GetTemplateAsync(Guid template_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templates/{template_id}";

            request.AddUrlSegment("template_id", template_id.ToString());

            
            return Sdk.ExecuteAsync<ItemResult<Template>>(request);
        }

        /// <summary>
        /// Find is the only listing here with no route token: it GETs the collection route and puts
        /// every filter in the query. Its parameter order differs from the other listings, because
        /// the third positional argument is keyword, not order_by. Find(20, 10, "intro") passes
        /// skip 20, take 10 and keyword intro.
        /// </summary>
        public Task<ListResult<Template>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, TemplateKind? kind = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "templates";

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // kind is added even when it is null; nothing here skips the parameter for an unset
            // value.
            request.AddParameter("kind", kind);

            return Sdk.ExecuteAsync<ListResult<Template>>(request);
        }

        public Task<ItemResult<Template>> CreateTemplateAsync(Template template)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "templates";

            request.AddJsonBody(template);
            
            return Sdk.ExecuteAsync<ItemResult<Template>>(request);
        }

        public Task<ItemResult<Template>> UpdateTemplateAsync(Guid template_id, Template template)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "templates/{template_id}";

            request.AddUrlSegment("template_id", template_id.ToString());

            // The template body and template_id are sent separately; nothing here checks that they
            // agree.
            request.AddJsonBody(template);
            
            return Sdk.ExecuteAsync<ItemResult<Template>>(request);
        }

        public Task<ActionResult> DeleteTemplateAsync(Guid template_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "templates/{template_id}";

            request.AddUrlSegment("template_id", template_id.ToString());

            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
