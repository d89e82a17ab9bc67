/*
 * Wraps the forms API paths. Each async method builds one request, fills the named placeholders in
 * its path with AddUrlSegment, adds query parameters or a JSON body, and passes the request to
 * Sdk.ExecuteAsync typed to the expected result wrapper. Exports work two ways: ExportCSVAsync
 * fetches file bytes through Sdk.DownloadAsync, while the Generate methods only join Sdk.BaseUrl
 * with a path and send nothing. The methods share no state beyond Sdk, so they can be called in
 * any order.
 */
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models;
using System.Threading.Tasks;
using RestSharp;
using System;
using System.Net.Http.Headers;

namespace Talrolio.SDK.Endpoints
{
    public class FormsEndpoint : EndpointBase
    {
        public FormsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        
        public Task<ItemResult<Form>> GetFormManagerAsync(
            Guid form_id) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "forms/{form_id}/manager"
            };
            // The name must match the {form_id} token in Resource exactly, and the Guid is written
            // in its default 36-character hyphenated form.
            request.AddUrlSegment("form_id", form_id.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<Form>>(request); 
        }
        
        /// <summary>
        /// Every filter is added as a query parameter whether or not the caller set it. Unset Guid
        /// filters are passed to AddParameter as null, and the string defaults are passed as empty
        /// strings. skip and take are always added, even at their defaults of 0 and 10.
        /// </summary>
        public Task<ListResult<Form>> FindManager(
            FormFlowType? flow,
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? form_config_id = default(Guid?),
            Guid? faction_id = default(Guid?),
            Guid? principal_id = default(Guid?),
            Guid? account_id = default(Guid?),
            Guid? member_id = default(Guid?),
            Guid? participant_id = default(Guid?),
            Guid? project_id = default(Guid?),
            Guid? group_id = default(Guid?),
            Guid? term_id = default(Guid?),
            Guid? bulletin_id_source = default(Guid?)) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "forms/find_manager"
            };

            // The nullable enum is cast to its numeric value, so a flow whose underlying value is
            // 2 is sent as 2 and not as its name; a null flow passes default(int?).
            request.AddParameter("flow", flow.HasValue ? (int?)flow : default(int?));
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("form_config_id", form_config_id);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("principal_id", principal_id);
            request.AddParameter("account_id", account_id);
            request.AddParameter("member_id", member_id);
            request.AddParameter("participant_id", participant_id);
            request.AddParameter("project_id", project_id);
            request.AddParameter("group_id", group_id);
            request.AddParameter("term_id", term_id);
            request.AddParameter("bulletin_id_source", bulletin_id_source);

            return this.Sdk.ExecuteAsync<ListResult<Form>>(request); 
        }
        
        /// <summary>
        /// pending and only_active have no defaults, so callers must give both; executions defaults
        /// to null and is passed on unchanged.
        /// </summary>
        public Task<ListResult<Form>> GetForFactionAccount(
            Guid faction_id,
            bool pending,
            bool only_active,
            string executions = null,
            int skip = 0,
            int take = 10) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "forms/for_account_faction/{faction_id}"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());

            request.AddParameter("pending", pending);
            request.AddParameter("only_active", only_active);
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("executions", executions);

            return this.Sdk.ExecuteAsync<ListResult<Form>>(request); 
        }
        
        /// <summary>
        /// Posts the UploadedFile as JSON under the faction's forms/photo path.
        /// AddPhotoForFormResponse differs only by adding a form_id segment.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddPhotoForFormAsync(
            Guid faction_id,
            UploadedFile input) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "forms/photo/{faction_id}"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);

            return this.Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request); 
        }
        
        public Task<ItemResult<FactionAsset>> AddPhotoForFormResponse(
            Guid faction_id,
            Guid form_id,
            UploadedFile input) 
        {
            
            // Each AddUrlSegment call replaces only its own named token, so the order of the two
            // calls below does not matter.
            var request = new RestRequestEx(Method.POST) {
                Resource = "forms/photo/{faction_id}/{form_id}"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("form_id", form_id.ToString());
            request.AddJsonBody(input);

            return this.Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request); 
        }
        
        /// <summary>
        /// The path carries no id, so the form's identity travels only inside the JSON body.
        /// </summary>
        public Task<ItemResult<Form>> UpsertFormAsync(
            Form form) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "forms/upsert"
            };
            request.AddJsonBody(form);

            return this.Sdk.ExecuteAsync<ItemResult<Form>>(request); 
        }
        
        /// <summary>
        /// All inputs travel in the SendFormInput body; the path has no placeholders.
        /// </summary>
        public Task<ItemResult<Form>> SendTemplateAsync(
            SendFormInput input) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "forms/send_template"
            };
            request.AddJsonBody(input);

            return this.Sdk.ExecuteAsync<ItemResult<Form>>(request); 
        }
        
        /// <summary>
        /// No body is attached. The config id in the path is the only input, and the reply is read
        /// as ItemResult&lt;Form&gt;.
        /// </summary>
        public Task<ItemResult<Form>> SendSelfAsync(
            Guid form_config_id) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "forms/send_self/{form_config_id}"
            };
            request.AddUrlSegment("form_config_id", form_config_id.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<Form>>(request); 
        }
        
        /// <summary>
        /// The result is typed as a plain ActionResult and not as an item wrapper, so no typed copy
        /// of the response comes back.
        /// </summary>
        public Task<ActionResult> SubmitFormAsync(
            FormResponse response) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "forms/submit"
            };
            request.AddJsonBody(response);

            return this.Sdk.ExecuteAsync<ActionResult>(request); 
        }
        
        public Task<ItemResult<Form>> UpdateStatusAsync(
            Guid form_id,
            bool enable) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "forms/{form_id}/status/{enable}"
            };
            request.AddUrlSegment("form_id", form_id.ToString());
            // bool.ToString gives "True" or "False", so enabling form f posts to
            // forms/f/status/True.
            request.AddUrlSegment("enable", enable.ToString());

            return this.Sdk.ExecuteAsync<ItemResult<Form>>(request); 
        }
        
        /// <summary>
        /// Uses DownloadAsync instead of ExecuteAsync, so the result is the raw file bytes and not
        /// a parsed wrapper.
        /// </summary>
        public Task<byte[]> ExportCSVAsync(
            Guid form_id,
            Guid? form_response_id = default(Guid?)) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "forms/{form_id}/export_csv"
            };
            request.AddUrlSegment("form_id", form_id.ToString());

            // Unlike GenerateExportCSV, this method adds form_response_id even when it is null and
            // leaves that case to AddParameter.
            request.AddParameter("form_response_id", form_response_id);

            return this.Sdk.DownloadAsync(request); 
        }
        
        /// <summary>
        /// Builds the same path as ExportCSVAsync but returns it as an absolute URL string without
        /// sending a request. The query string is added only when form_response_id has a value. For
        /// example, form f with response r gives BaseUrl +
        /// "/forms/f/export_csv?form_response_id=r", and with no response it gives BaseUrl +
        /// "/forms/f/export_csv".
        /// </summary>
        public string GenerateExportCSV(
            Guid form_id,
            Guid? form_response_id = default(Guid?)) 
        {
            // BaseUrl is joined as it stands to this path, which starts with a slash; no separator
            // is added or removed.
            var relativeUrl = $"/forms/{form_id}/export_csv";
            if (form_response_id.HasValue)
                relativeUrl += "?form_response_id=" + form_response_id.ToString();

            return this.Sdk.BaseUrl + relativeUrl;
        }
        
        /// <summary>
        /// Works like GenerateExportCSV, with export_pdf as the last path segment.
        /// </summary>
        public string GenerateExportPDF(
            Guid form_id,
            Guid? form_response_id = default(Guid?)) 
        {
            var relativeUrl = $"/forms/{form_id}/export_pdf";
            if (form_response_id.HasValue)
                relativeUrl += "?form_response_id=" + form_response_id.ToString();

            return this.Sdk.BaseUrl + relativeUrl;
        }
        
        /// <summary>
        /// Builds an export URL for a whole form config under forms/config instead of for one form.
        /// No query string is ever added.
        /// </summary>
        public string GenerateConfigExportCSV(
            Guid form_config_id) 
        {
            var relativeUrl = $"/forms/config/{form_config_id}/export_csv";

            return this.Sdk.BaseUrl + relativeUrl;
        }
        
        /// <summary>
        /// The PDF counterpart of GenerateConfigExportCSV, built the same way.
        /// </summary>
        public string GenerateConfigExportPDF(
            Guid form_config_id) 
        {
            var relativeUrl = $"/forms/config/{form_config_id}/export_pdf";

            return this.Sdk.BaseUrl + relativeUrl;
        }
        
        /// <summary>
        /// Pages report rows for one form. form_response_id is always added, as null when not
        /// given, and the results are typed as a list of Form.
        /// </summary>
        public Task<ListResult<Form>> GetReport(
            Guid form_id,
            Guid? form_response_id = default(Guid?),
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "forms/{form_id}/report"
            };
            request.AddUrlSegment("form_id", form_id.ToString());

            request.AddParameter("form_response_id", form_response_id);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return this.Sdk.ExecuteAsync<ListResult<Form>>(request); 
        }
        
        /// <summary>
        /// Uses the same paging and sorting parameters as GetReport, scoped by the principal id in
        /// the path, with no response filter.
        /// </summary>
        public Task<ListResult<Form>> GetReportsForPrincipal(
            Guid principal_id,
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "forms/report_for/{principal_id}"
            };
            request.AddUrlSegment("principal_id", principal_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return this.Sdk.ExecuteAsync<ListResult<Form>>(request); 
        }
        
        /// <summary>
        /// Unlike the other report methods, this one takes no keyword; the path carries both the
        /// faction and the account.
        /// </summary>
        public Task<ListResult<Form>> GetReportsForAccount(
            Guid faction_id,
            Guid account_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false) 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "forms/{faction_id}/report_by_account/{account_id}"
            };
            // account_id is filled before faction_id, which does no harm because each call
            // replaces only its own token in Resource.
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddUrlSegment("faction_id", faction_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return this.Sdk.ExecuteAsync<ListResult<Form>>(request); 
        }
        
        /// <summary>
        /// Sends its filter as a FormDataInput POST body instead of query parameters.
        /// GetFormDataGrouped posts the same input type to form_data_grouped and gets the rows back
        /// inside GroupedData wrappers.
        /// </summary>
        public Task<ListResult<FormResponseData>> GetFormData(
            Guid faction_id,
            FormDataInput input) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "forms/{faction_id}/form_data"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);

            return this.Sdk.ExecuteAsync<ListResult<FormResponseData>>(request); 
        }
        
        public Task<ListResult<GroupedData<FormResponseData>>> GetFormDataGrouped(
            Guid faction_id,
            FormDataInput input) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "forms/{faction_id}/form_data_grouped"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);

            return this.Sdk.ExecuteAsync<ListResult<GroupedData<FormResponseData>>>(request); 
        }
        
        /// <summary>
        /// Lists form configs using a FormConfigInput POST body, scoped by the faction in the path.
        /// </summary>
        public Task<ListResult<FormConfig>> GetFormConfigs(
            Guid faction_id,
            FormConfigInput input) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "forms/{faction_id}/form_configs"
            };
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddJsonBody(input);

            return this.Sdk.ExecuteAsync<ListResult<FormConfig>>(request); 
        }
    }
}
