/*
 * Wraps the form configuration routes in typed async calls. The two list calls add filters beyond
 * paging: keyword, flow and purpose, and, in Find only, an optional faction id as a query value.
 * The by-faction variant puts the faction id in the path instead. Get, create and update return
 * ItemResult<FormConfig>, delete returns ActionResult, and every call hands a freshly built
 * request to Sdk.ExecuteAsync.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class FormConfigEndpoint: EndpointBase  {
        public FormConfigEndpoint(TalrolioSDK api) : base(api) {}
        
        /// <summary>
        /// Reads one form configuration, with the Guid inserted in its hyphenated string form.
        /// </summary>
        public Task<ItemResult<FormConfig>> GetFormConfigAsync(Guid form_config_id)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "formconfigs/{form_config_id}";
                        
            request.AddUrlSegment("form_config_id", form_config_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<FormConfig>>(request, null);
        }        
            
        /// <summary>
        /// Queries the collection root with every filter as a query parameter. flow defaults to
        /// FormFlowType.Standard, not null. A caller who calls Find() with no arguments therefore
        /// sends flow=Standard, and must pass flow: null explicitly to avoid sending Standard.
        /// </summary>
        public Task<ListResult<FormConfig>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, FormFlowType? flow = FormFlowType.Standard, FormIntent? purpose = null)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "formconfigs";
                        
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // faction_id, flow and purpose are nullable. They are passed to AddParameter
            // unchanged, including when they are null.
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("flow", flow);
            request.AddParameter("purpose", purpose);

            return Sdk.ExecuteAsync<ListResult<FormConfig>>(request, null);
        }        
        
        /// <summary>
        /// Same filters as Find, but the faction is a required path segment. The parameter order
        /// also differs: keyword comes after the paging values. Callers using positional arguments
        /// for both methods must account for this.
        /// </summary>
        public Task<ListResult<FormConfig>> GetFormConfigByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", FormFlowType? flow = FormFlowType.Standard, FormIntent? purpose = null)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "formconfigs/by_faction/{faction_id}";
                        
            request.AddUrlSegment("faction_id", faction_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("flow", flow);
            request.AddParameter("purpose", purpose);

            return Sdk.ExecuteAsync<ListResult<FormConfig>>(request, null);
        }

        /// <summary>
        /// POSTs the FormConfig as JSON to the collection root.
        /// </summary>
        public Task<ItemResult<FormConfig>> CreateFormConfigAsync(FormConfig formconfig)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "formconfigs";
            request.AddJsonBody(formconfig);
            return Sdk.ExecuteAsync<ItemResult<FormConfig>>(request, null);
        }

        /// <summary>
        /// PUTs the FormConfig as JSON to the id-specific route. The path id and the body are
        /// supplied separately.
        /// </summary>
        public Task<ItemResult<FormConfig>> UpdateFormConfigAsync(Guid form_config_id, FormConfig formconfig)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "formconfigs/{form_config_id}";
            request.AddUrlSegment("form_config_id", form_config_id.ToString());
            request.AddJsonBody(formconfig);
            return Sdk.ExecuteAsync<ItemResult<FormConfig>>(request, null);
        }

        /// <summary>
        /// Deletes by id with no body and returns ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteFormConfigAsync(Guid form_config_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "formconfigs/{form_config_id}";
            request.AddUrlSegment("form_config_id", form_config_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request, null);
        }
    }

}
