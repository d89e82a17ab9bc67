/*
 * Wraps the service's form-question routes. Each method builds a RestRequestEx for one verb and
 * resource, fills any {token} with a Guid through AddUrlSegment, and adds query parameters or a
 * JSON body. It then returns the Task from the shared Sdk's ExecuteAsync without awaiting it.
 * Questions can be listed by form or by form config question, and read, created, replaced or
 * deleted one at a time.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class FormQuestionEndpoint : EndpointBase
    {
        public FormQuestionEndpoint(TalrolioSDK api) : base(api) { }
        /// <summary>
        /// Fetches one question by the id in the path; no query parameters are added.
        /// </summary>
        public Task<ItemResult<FormQuestion>> GetFormQuestionAsync(Guid form_question_id)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "formquestions/{form_question_id}"
            };
            request.AddUrlSegment("form_question_id", form_question_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<FormQuestion>>(request);
        }
        /// <summary>
        /// include_removed is a required second argument with no default, placed before the paging
        /// values, so every caller must state explicitly whether removed questions are asked for.
        /// It is sent as a query parameter after descending. Unlike the form lists, there is no
        /// keyword or flow parameter.
        /// </summary>
        public Task<ListResult<FormQuestion>> GetFormQuestionByFormAsync(Guid form_id, bool include_removed, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "formquestions/by_form/{form_id}"
            };
            request.AddUrlSegment("form_id", form_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("include_removed", include_removed);
            return this.Sdk.ExecuteAsync<ListResult<FormQuestion>>(request);
        }
        /// <summary>
        /// Same shape as GetFormQuestionByFormAsync but keyed on a form config question id in the
        /// path, again with include_removed required.
        /// </summary>
        public Task<ListResult<FormQuestion>> GetFormQuestionByFormConfigQuestionAsync(Guid form_config_question_id, bool include_removed, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "formquestions/by_formconfigquestion/{form_config_question_id}"
            };
            request.AddUrlSegment("form_config_question_id", form_config_question_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("include_removed", include_removed);
            return this.Sdk.ExecuteAsync<ListResult<FormQuestion>>(request);
        }
        /// <summary>
        /// AddJsonBody sends the whole FormQuestion as the body to the collection route; no field
        /// is checked here.
        /// </summary>
        public Task<ItemResult<FormQuestion>> CreateFormQuestionAsync(FormQuestion formquestion)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "formquestions"
            };
            request.AddJsonBody(formquestion);
            return this.Sdk.ExecuteAsync<ItemResult<FormQuestion>>(request);
        }
        /// <summary>
        /// The id in the path and any id inside formquestion are not compared here; both are sent
        /// as given.
        /// </summary>
        public Task<ItemResult<FormQuestion>> UpdateFormQuestionAsync(Guid form_question_id, FormQuestion formquestion)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "formquestions/{form_question_id}"
            };
            request.AddUrlSegment("form_question_id", form_question_id.ToString());
            request.AddJsonBody(formquestion);
            return this.Sdk.ExecuteAsync<ItemResult<FormQuestion>>(request);
        }
        /// <summary>
        /// Returns ActionResult, so no question comes back after deletion.
        /// </summary>
        public Task<ActionResult> DeleteFormQuestionAsync(Guid form_question_id)
        {
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "formquestions/{form_question_id}"
            };
            request.AddUrlSegment("form_question_id", form_question_id.ToString());
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
