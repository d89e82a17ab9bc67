/*
 * Wraps the factiontemplates resource of the remote API: single records are read, created, updated
 * and deleted, and lists are found by search, by faction or by template. Each method builds one
 * RestRequestEx, fills path placeholders and query values, and returns the typed task from
 * Sdk.ExecuteAsync. The three list calls share skip, take, order_by, descending and keyword. Each
 * of them also accepts an optional TemplateKind filter, sent as the kind query value.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
    public class FactionTemplateEndpoint : EndpointBase
    {
        public FactionTemplateEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public Task<ItemResult<FactionTemplate>> GetFactionTemplateAsync(Guid faction_template_id)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factiontemplates/{faction_template_id}";

            req.AddUrlSegment("faction_template_id", faction_template_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<FactionTemplate>>(req);
        }


        /// <summary>
        /// Find is the widest search. faction_id, template_id and kind are all optional and default
        /// to null, so a call with no arguments adds the paging and keyword values plus those three
        /// unset filters.
        /// </summary>
        public Task<ListResult<FactionTemplate>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = default(Guid?), Guid? template_id = default(Guid?), TemplateKind? kind = default(TemplateKind?))
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factiontemplates";

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("faction_id", faction_id);
            req.AddParameter("template_id", template_id);
            // kind is the only filter that is not a Guid, so a caller can narrow by kind alone
            // through Find without any id.
            req.AddParameter("kind", kind);
            return Sdk.ExecuteAsync<ListResult<FactionTemplate>>(req);
        }


        /// <summary>
        /// The required faction id goes in the path, while kind stays an optional query value
        /// beside the paging arguments.
        /// </summary>
        public Task<ListResult<FactionTemplate>> GetFactionTemplateByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", TemplateKind? kind = default(TemplateKind?))
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factiontemplates/by_faction/{faction_id}";

            req.AddUrlSegment("faction_id", faction_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("kind", kind);

            return Sdk.ExecuteAsync<ListResult<FactionTemplate>>(req);
        }


        /// <summary>
        /// Mirrors the by-faction lookup but is keyed on template_id; only the resource path and
        /// segment name differ.
        /// </summary>
        public Task<ListResult<FactionTemplate>> GetFactionTemplateByTemplateAsync(Guid template_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", TemplateKind? kind = default(TemplateKind?))
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "factiontemplates/by_template/{template_id}";

            req.AddUrlSegment("template_id", template_id.ToString());

            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            req.AddParameter("keyword", keyword);
            req.AddParameter("kind", kind);

            return Sdk.ExecuteAsync<ListResult<FactionTemplate>>(req);
        }


        public Task<ItemResult<FactionTemplate>> CreateFactionTemplateAsync(FactionTemplate factiontemplate)
        {
            var req = new RestRequestEx(Method.POST);
            req.Resource = "factiontemplates";

            req.AddJsonBody(factiontemplate);

            return Sdk.ExecuteAsync<ItemResult<FactionTemplate>>(req);
        }


        /// <summary>
        /// The path id, not the object, chooses the record in the URL; the whole factiontemplate
        /// object is still sent as the JSON body.
        /// </summary>
        public Task<ItemResult<FactionTemplate>> UpdateFactionTemplateAsync(Guid faction_template_id, FactionTemplate factiontemplate)
        {
            var req = new RestRequestEx(Method.PUT);
            req.Resource = "factiontemplates/{faction_template_id}";

            req.AddUrlSegment("faction_template_id", faction_template_id.ToString());

            req.AddJsonBody(factiontemplate);

            return Sdk.ExecuteAsync<ItemResult<FactionTemplate>>(req);
        }


        /// <summary>
        /// Removes by id alone and reads back an ActionResult, which holds no FactionTemplate.
        /// </summary>
        public Task<ActionResult> DeleteFactionTemplateAsync(Guid faction_template_id)
        {
            var req = new RestRequestEx(Method.DELETE);
            req.Resource = "factiontemplates/{faction_template_id}";

            req.AddUrlSegment("faction_template_id", faction_template_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(req);
        }
    }
}
