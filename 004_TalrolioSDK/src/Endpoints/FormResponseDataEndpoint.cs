/*
 * Wraps the service's form-response-data routes. Each method builds one RestRequestEx with a verb
 * and resource, replaces any {token} with a Guid via AddUrlSegment, and adds paging and sort
 * parameters or a JSON body. It then returns the unawaited Task from the shared Sdk's
 * ExecuteAsync. Entries can be listed by form response, by form question or by faction asset, and
 * read, created, replaced or deleted one at a time.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class FormResponseDataEndpoint : EndpointBase
    {
        public FormResponseDataEndpoint(TalrolioSDK api) : base(api) { }
        /// <summary>
        /// The single-entry routes use the token form_data_id; the token in Resource and the
        /// AddUrlSegment name are matched by name, so they must be renamed together.
        /// </summary>
        public Task<ItemResult<FormResponseData>> GetFormResponseDataAsync(Guid form_data_id)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "formresponsedatas/{form_data_id}"
            };
            request.AddUrlSegment("form_data_id", form_data_id.ToString());
            return this.Sdk.ExecuteAsync<ItemResult<FormResponseData>>(request);
        }
        /// <summary>
        /// These list methods take only skip, take, order_by and descending; there is no keyword,
        /// flow or include_removed parameter, unlike the form and question lists.
        /// </summary>
        public Task<ListResult<FormResponseData>> GetFormResponseDataByFormResponseAsync(Guid form_response_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "formresponsedatas/by_formresponse/{form_response_id}"
            };
            request.AddUrlSegment("form_response_id", form_response_id.ToString());
            // With the defaults the request carries skip=0 and take=10; the values are passed on
            // without any range check.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<FormResponseData>>(request);
        }
        public Task<ListResult<FormResponseData>> GetFormResponseDataByFormQuestionAsync(Guid form_question_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "formresponsedatas/by_formquestion/{form_question_id}"
            };
            request.AddUrlSegment("form_question_id", form_question_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<FormResponseData>>(request);
        }
        /// <summary>
        /// Keyed on an asset id carried in the path under the by_factionasset route, with the same
        /// paging and sort parameters as the other lists.
        /// </summary>
        public Task<ListResult<FormResponseData>> GetFormResponseDataByFactionAssetAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "formresponsedatas/by_factionasset/{asset_id}"
            };
            request.AddUrlSegment("asset_id", asset_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<FormResponseData>>(request);
        }
        /// <summary>
        /// The entire FormResponseData object becomes the JSON body; no field is validated or
        /// removed before sending.
        /// </summary>
        public Task<ItemResult<FormResponseData>> CreateFormResponseDataAsync(FormResponseData formresponsedata)
        {
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "formresponsedatas"
            };
            request.AddJsonBody(formresponsedata);
            return this.Sdk.ExecuteAsync<ItemResult<FormResponseData>>(request);
        }
        /// <summary>
        /// The path id and any id in the body are not compared here; both go out as given.
        /// </summary>
        public Task<ItemResult<FormResponseData>> UpdateFormResponseDataAsync(Guid form_data_id, FormResponseData formresponsedata)
        {
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "formresponsedatas/{form_data_id}"
            };
            request.AddUrlSegment("form_data_id", form_data_id.ToString());
            request.AddJsonBody(formresponsedata);
            return this.Sdk.ExecuteAsync<ItemResult<FormResponseData>>(request);
        }
        /// <summary>
        /// Returns ActionResult; no data about the removed entry comes back to the caller.
        /// </summary>
        public Task<ActionResult> DeleteFormResponseDataAsync(Guid form_data_id)
        {
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "formresponsedatas/{form_data_id}"
            };
            request.AddUrlSegment("form_data_id", form_data_id.ToString());
            return this.Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
