/*
 * Wraps the form-config-question routes in typed async calls. Questions are read singly by id or
 * listed per form config, and are created, updated and deleted through the same resource. Each
 * method builds its own request, fills any {…} placeholder with a Guid, and returns the
 * Sdk.ExecuteAsync task unawaited.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class FormConfigQuestionEndpoint: EndpointBase  {
        public FormConfigQuestionEndpoint(TalrolioSDK api) : base(api) {}
        
        public Task<ItemResult<FormConfigQuestion>> GetFormConfigQuestionAsync(Guid form_config_question_id)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "formconfigquestions/{form_config_question_id}";
                        
            request.AddUrlSegment("form_config_question_id", form_config_question_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<FormConfigQuestion>>(request, null);
        }        
        
        /// <summary>
        /// Lists the questions of one form config. include_removed has no default and comes before
        /// the optional paging values, so every caller must pass it, either positionally or by
        /// name. It is sent as a query parameter next to skip, take, order_by and descending.
        /// </summary>
        public Task<ListResult<FormConfigQuestion>> GetFormConfigQuestionByFormConfigAsync(Guid form_config_id, bool include_removed, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            
            request.Resource = "formconfigquestions/by_formconfig/{form_config_id}";
                        
            request.AddUrlSegment("form_config_id", form_config_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            // Added last, after the paging values. Parameter order in a query string does not
            // change which values are sent.
            request.AddParameter("include_removed", include_removed);

            return Sdk.ExecuteAsync<ListResult<FormConfigQuestion>>(request, null);
        }

        /// <summary>
        /// POSTs the question as JSON to the collection root and returns the result as
        /// ItemResult&lt;FormConfigQuestion&gt;.
        /// </summary>
        public Task<ItemResult<FormConfigQuestion>> CreateFormConfigQuestionAsync(FormConfigQuestion formconfigquestion)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "formconfigquestions";
            request.AddJsonBody(formconfigquestion);
            return Sdk.ExecuteAsync<ItemResult<FormConfigQuestion>>(request, null);
        }

        /// <summary>
        /// PUT with the question id in the path and the question as the JSON body. The two are not
        /// cross-checked here.
        /// </summary>
        public Task<ItemResult<FormConfigQuestion>> UpdateFormConfigQuestionAsync(Guid form_config_question_id, FormConfigQuestion formconfigquestion)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "formconfigquestions/{form_config_question_id}";
            request.AddUrlSegment("form_config_question_id", form_config_question_id.ToString());
            request.AddJsonBody(formconfigquestion);
            return Sdk.ExecuteAsync<ItemResult<FormConfigQuestion>>(request, null);
        }

        /// <summary>
        /// Sends a DELETE for the question id with no body, and reads the response as ActionResult.
        /// </summary>
        public Task<ActionResult> DeleteFormConfigQuestionAsync(Guid form_config_question_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "formconfigquestions/{form_config_question_id}";
            request.AddUrlSegment("form_config_question_id", form_config_question_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request, null);
        }
    }

}
