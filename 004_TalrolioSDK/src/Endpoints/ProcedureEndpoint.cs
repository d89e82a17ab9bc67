/*
 * Wraps the procedures paths of a REST service. Each method builds a fresh RestRequestEx, fills
 * the {name} placeholders in Resource and adds query values or a JSON body, then awaits
 * Sdk.ExecuteAsync typed to the expected reply. Single reads and writes come back as ItemResult of
 * Procedure, listings as ListResult, and deletes as ActionResult. No request or other state is
 * kept between calls, so the methods can run in any order.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Declares no fields of its own; every method reaches the HTTP client through this.Sdk, which
    /// comes from EndpointBase.
    /// </summary>
    public class ProcedureEndpoint : EndpointBase
    {
        /// <summary>
        /// The client handed to the base constructor is the one every method later calls through
        /// this.Sdk.
        /// </summary>
        public ProcedureEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public async Task<ItemResult<Procedure>> GetProcedureAsync(Guid procedure_id)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "procedures/{procedure_id}";
            // Guid.ToString() gives the default hyphenated 36-character form, which replaces
            // {procedure_id}; the segment name must match the placeholder text exactly.
            request.AddUrlSegment("procedure_id", procedure_id.ToString());
            return await this.Sdk.ExecuteAsync<ItemResult<Procedure>>(request);
        }

        /// <summary>
        /// Lists procedures with every filter optional; with all defaults it sends skip 0, take 10,
        /// empty order_by and keyword, descending false, and null faction and category ids. Here
        /// the ids travel as query values, while the by-faction and by-category methods put their
        /// id in the path instead.
        /// </summary>
        public async Task<ListResult<Procedure>> Find(int skip = 0, int take = 10, string keyword = "",
            string order_by = "", bool descending = false, Guid? faction_id = null, Guid? procedure_category_id = null)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "procedures";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("procedure_category_id", procedure_category_id);
            return await this.Sdk.ExecuteAsync<ListResult<Procedure>>(request);
        }

        /// <summary>
        /// Takes the same paging and sort values as Find, but the faction id is required and
        /// becomes a path segment, as in procedures/by_faction/{guid}; this method takes no
        /// category filter.
        /// </summary>
        public async Task<ListResult<Procedure>> GetProcedureByFactionAsync(Guid faction_id, int skip = 0, int take = 10,
            string order_by = "", bool descending = false, string keyword = "")
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "procedures/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return await this.Sdk.ExecuteAsync<ListResult<Procedure>>(request);
        }

        public async Task<ListResult<Procedure>> GetProcedureByProcedureCategoryAsync(Guid procedure_category_id,
            int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            // Mirrors the by-faction listing, with the category id filling the path and no faction
            // filter.
            request.Resource = "procedures/by_procedurecategory/{procedure_category_id}";
            request.AddUrlSegment("procedure_category_id", procedure_category_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return await this.Sdk.ExecuteAsync<ListResult<Procedure>>(request);
        }

        public async Task<ItemResult<Procedure>> CreateProcedureAsync(Procedure procedure)
        {
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "procedures";
            // The whole Procedure is serialized to JSON as the body, and the path carries no id,
            // so any id field the object holds travels only inside the body.
            request.AddJsonBody(procedure);
            return await this.Sdk.ExecuteAsync<ItemResult<Procedure>>(request);
        }

        public async Task<ItemResult<Procedure>> UpdateProcedureAsync(Guid procedure_id, Procedure procedure)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "procedures/{procedure_id}";
            request.AddUrlSegment("procedure_id", procedure_id.ToString());
            // The URL is built only from procedure_id, and the body object is sent as JSON
            // alongside it.
            request.AddJsonBody(procedure);
            return await this.Sdk.ExecuteAsync<ItemResult<Procedure>>(request);
        }

        public async Task<ActionResult> DeleteProcedureAsync(Guid procedure_id)
        {
            // DELETE carries no body, only the id in the path, and the reply is read as
            // ActionResult rather than an item.
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "procedures/{procedure_id}";
            request.AddUrlSegment("procedure_id", procedure_id.ToString());
            return await this.Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
