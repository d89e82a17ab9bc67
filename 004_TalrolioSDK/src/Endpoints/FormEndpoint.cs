/*
 * Wraps the service's form routes as typed calls. Every method builds one RestRequestEx with a
 * verb and a resource template, fills the template's {name} tokens through AddUrlSegment, and
 * attaches either query parameters or a JSON body. It then hands the request to the shared Sdk's
 * ExecuteAsync and returns that Task as it is. Reads yield ItemResult<Form> for one form or
 * ListResult<Form> for a page, create and update yield ItemResult<Form>, and delete yields
 * ActionResult. The class keeps no state of its own, so no call depends on an earlier one and each
 * request object is built fresh per call.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Sdk comes from EndpointBase, and every method below sends its request through that one
    /// property, so anything about how requests are sent or decoded lives behind it rather than in
    /// this class.
    /// </summary>
    public class FormEndpoint : EndpointBase
    {
        public FormEndpoint(TalrolioSDK api) : base(api) { }
        /// <summary>
        /// Not marked async: the Task from ExecuteAsync is returned directly, so an exception
        /// thrown while the request is being built surfaces at the call itself rather than inside
        /// the returned Task.
        /// </summary>
        public Task<ItemResult<Form>> GetFormAsync(Guid form_id)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/{form_id}"
            };
            // AddUrlSegment replaces the {form_id} token in Resource with the Guid's default
            // hyphenated string, so the segment name given here must match the token spelled in
            // the template exactly.
            request.AddUrlSegment("form_id", form_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<Form>>(request);
        }
        /// <summary>
        /// Search over forms with every filter optional; the filters go as query parameters on the
        /// bare "forms" route, so several can be combined in one call. The positional order differs
        /// from the GetFormBy* methods: keyword comes third, before order_by, so a positional call
        /// copied from one of those would put the sort key into keyword. It returns a Task like the
        /// others despite lacking the Async suffix.
        /// </summary>
        public Task<ListResult<Form>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? form_config_id = null, Guid? faction_id = null, Guid? principal_id = null, Guid? account_id = null, Guid? member_id = null, Guid? participant_id = null, Guid? project_id = null, Guid? group_id = null, Guid? group_id_ignore = null, Guid? term_id = null, Guid? bulletin_id_source = null, Guid? account_id_creator = null, Guid? occasion_id_source = null, Guid? path_id = null, FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms"
            };
            // Paging values go out exactly as given; with the defaults the request carries skip=0
            // and take=10, and zero or negative values are not checked here.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // keyword and order_by default to empty strings and are added unconditionally; no
            // check in this method drops empty values.
            request.AddParameter("keyword", keyword);
            // Each Guid? filter is added even when null, so nothing in this method tells "not set"
            // apart from a value; that choice is left to the request layer.
            request.AddParameter("form_config_id", form_config_id);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("principal_id", principal_id);
            request.AddParameter("account_id", account_id);
            request.AddParameter("member_id", member_id);
            request.AddParameter("participant_id", participant_id);
            request.AddParameter("project_id", project_id);
            request.AddParameter("group_id", group_id);
            // group_id_ignore is a separate parameter beside group_id, the query-string
            // counterpart of the by_groupignore route below, and both can be sent in the same
            // call.
            request.AddParameter("group_id_ignore", group_id_ignore);
            request.AddParameter("term_id", term_id);
            request.AddParameter("bulletin_id_source", bulletin_id_source);
            request.AddParameter("account_id_creator", account_id_creator);
            request.AddParameter("occasion_id_source", occasion_id_source);
            request.AddParameter("path_id", path_id);
            // flow defaults to FormFlowType.Standard rather than null, so a caller who omits it
            // still sends Standard; to leave flow unset the caller must pass null explicitly.
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// Lists forms under one form config, with the id carried in the path. This method and the
        /// thirteen after it share one shape: a path segment for the owning id, then skip, take,
        /// order_by, descending, keyword and flow as query parameters, in that positional order and
        /// with the same defaults as Find.
        /// </summary>
        public Task<ListResult<Form>> GetFormByFormConfigAsync(Guid form_config_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_formconfig/{form_config_id}"
            };
            // The config id is placed only in the path; unlike Find, no form_config_id query
            // parameter is added, so the route alone carries that filter.
            request.AddUrlSegment("form_config_id", form_config_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// Find also accepts a faction_id query parameter; this method uses the dedicated
        /// forms/by_faction route instead.
        /// </summary>
        public Task<ListResult<Form>> GetFormByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_faction/{faction_id}"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        public Task<ListResult<Form>> GetFormByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_principal/{principal_id}"
            };
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// GetFormByAccountCreatorAsync takes a parameter with the same name and type but targets
        /// by_accountcreator, so callers tell the two apart only by which method they call, not by
        /// the argument.
        /// </summary>
        public Task<ListResult<Form>> GetFormByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_account/{account_id}"
            };
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        public Task<ListResult<Form>> GetFormByMemberAsync(Guid member_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_member/{member_id}"
            };
            request.AddUrlSegment("member_id", member_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        public Task<ListResult<Form>> GetFormByParticipantAsync(Guid participant_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_participant/{participant_id}"
            };
            request.AddUrlSegment("participant_id", participant_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        public Task<ListResult<Form>> GetFormByProjectAsync(Guid project_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_project/{project_id}"
            };
            request.AddUrlSegment("project_id", project_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// The {group_id} token name is reused by GetFormByGroupIgnoreAsync below; only the route
        /// text separates the two requests.
        /// </summary>
        public Task<ListResult<Form>> GetFormByGroupAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_group/{group_id}"
            };
            request.AddUrlSegment("group_id", group_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// Sends the group id on the by_groupignore route; the matching filter in Find is
        /// group_id_ignore, not group_id.
        /// </summary>
        public Task<ListResult<Form>> GetFormByGroupIgnoreAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_groupignore/{group_id}"
            };
            request.AddUrlSegment("group_id", group_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// Carries the term id in the path, where Find sends it as the term_id query parameter.
        /// </summary>
        public Task<ListResult<Form>> GetFormByTermAsync(Guid term_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_term/{term_id}"
            };
            request.AddUrlSegment("term_id", term_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// The path token here is bulletin_id, while Find names the matching query filter
        /// bulletin_id_source; renaming one does not rename the other.
        /// </summary>
        public Task<ListResult<Form>> GetFormByBulletinAsync(Guid bulletin_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_bulletin/{bulletin_id}"
            };
            request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// The route is by_accountcreator but the segment name is account_id; the token in Resource
        /// and the name passed to AddUrlSegment are matched by name and must change together.
        /// Find's matching filter is account_id_creator.
        /// </summary>
        public Task<ListResult<Form>> GetFormByAccountCreatorAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_accountcreator/{account_id}"
            };
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// The token here is occasion_id, while Find's matching query filter is occasion_id_source.
        /// </summary>
        public Task<ListResult<Form>> GetFormByOccasionAsync(Guid occasion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_occasion/{occasion_id}"
            };
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// Last of the fourteen route-scoped list methods; it keeps the same paging, sort, keyword
        /// and flow parameters.
        /// </summary>
        public Task<ListResult<Form>> GetFormByPathAsync(Guid path_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "forms/by_path/{path_id}"
            };
            request.AddUrlSegment("path_id", path_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            return this.Sdk.ExecuteAsync<ListResult<Form>>(request);
        }
        /// <summary>
        /// Posts a new form to the collection route. AddJsonBody serializes the whole Form object
        /// as the body; no field is checked or stripped here, so any id or other values the object
        /// already holds are sent too.
        /// </summary>
        public Task<ItemResult<Form>> CreateFormAsync(Form form)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "forms"
            };
            request.AddJsonBody(form);
            return this.Sdk.ExecuteAsync<ItemResult<Form>>(request);
        }
        /// <summary>
        /// Replaces a form with PUT, with the id in the path and the form in the body. Nothing here
        /// compares form_id with any id inside the Form object, so a mismatch reaches the server as
        /// sent.
        /// </summary>
        public Task<ItemResult<Form>> UpdateFormAsync(Guid form_id, Form form)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "forms/{form_id}"
            };
            request.AddUrlSegment("form_id", form_id.ToString());
            request.AddJsonBody(form);
            return this.Sdk.ExecuteAsync<ItemResult<Form>>(request);
        }
        /// <summary>
        /// Returns ActionResult rather than an ItemResult, so the caller gets no Form back after
        /// deletion.
        /// </summary>
        public Task<ActionResult> DeleteFormAsync(Guid form_id)
        {
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "forms/{form_id}"
            };
            request.AddUrlSegment("form_id", form_id.ToString());
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
