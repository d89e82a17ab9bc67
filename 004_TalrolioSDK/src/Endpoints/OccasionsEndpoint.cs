/*
 * Client wrappers for the occasion routes: searching and listing occasions, uploading photos and
 * videos, fetching single occasions, upserting, responding, marking calendar state, editing remark
 * text and listing attendees. Nearly every method follows one pattern: create a RestRequestEx with
 * a verb, set a resource template, substitute Guid placeholders through AddUrlSegment, add filters
 * as named parameters or an object as a JSON body, then return the task from the SDK's
 * ExecuteAsync. The two CSV helpers send nothing and only build an address from the SDK's BaseUrl.
 * No state is kept between calls.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;
using RestSharp;


namespace Talrolio.SDK.Endpoints
{
    public class OccasionsEndpoint : EndpointBase
    {
        public OccasionsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// Get occasions for the current account.
        /// </summary>
        /// <returns>The by faction self async.</returns>
        public Task<ListResult<Occasion>> FindByFactionSelfAsync(Guid faction_id, Guid? occasion_category_id = null, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, OccasionKind? kind = null, OccasionStatus? status = null)
        {
            // Every filter is added whether set or not: the nullable category id, kind and status
            // pass through as they are, null included, and empty keyword and order_by strings are
            // still sent.
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"occasions/by_faction_self/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("keyword", keyword);
            request.AddParameter("occasion_category_id", occasion_category_id);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("kind", kind);
            request.AddParameter("status", status);
            return Sdk.ExecuteAsync<ListResult<Occasion>>(request);
        }

        /// <summary>
        /// Takes the same filters as FindByFactionSelfAsync, plus a term id in the path and a
        /// term_tags string. For faction F and term T the route becomes
        /// occasions/by_faction_term/F/T, with both Guids in hyphenated form.
        /// </summary>
        public Task<ListResult<Occasion>> FindByFactionTermAsync(Guid faction_id, Guid term_id, Guid? occasion_category_id = null, int skip = 0, int take = 10, string keyword = "", string order_by = "",
                                                           bool descending = false, OccasionKind? kind = null, OccasionStatus? status = null, string term_tags = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"occasions/by_faction_term/{faction_id}/{term_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            // The template is filled by name, so the names passed to AddUrlSegment must match the
            // braces in Resource exactly.
            request.AddUrlSegment("term_id", term_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("keyword", keyword);
            request.AddParameter("occasion_category_id", occasion_category_id);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("kind", kind);
            request.AddParameter("status", status);
            request.AddParameter("term_tags", term_tags);
            return Sdk.ExecuteAsync<ListResult<Occasion>>(request);
        }

        public Task<ListResult<Occasion>> FindRelatedAsync(Guid faction_id, Guid occasion_id)
        {
            var request = new RestRequestEx(Method.GET);
            // Only the two ids are sent, both in the path. No paging values are added, so any
            // limit on the size of the result is not set by this call.
            request.Resource=@"occasions/related/{faction_id}/{occasion_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            return Sdk.ExecuteAsync<ListResult<Occasion>>(request);
        }


        /// <summary>
        /// Upload photo for occasion.
        /// </summary>
        /// <returns>The photo for occasion async.</returns>
        /// <param name="input">Input.</param>
        /// <param name="occasion_id">Occasion identifier.</param>
        public Task<ItemResult<FactionAsset>> AddPhotoForOccasionAsync(Guid faction_id, Models.Responses.UploadedFile input, Guid occasion_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"occasions/photo/{faction_id}/{occasion_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            // The UploadedFile is serialized as the JSON body, so the file travels inside whatever
            // that model carries and not as a multipart upload.
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
        }

        /// <summary>
        /// Does the same upload as AddPhotoForOccasionAsync, with the term id added as a third path
        /// segment.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddPhotoForOccasionTermManagerAsync(Guid faction_id, Models.Responses.UploadedFile input, Guid occasion_id, Guid term_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"occasions/photo/{faction_id}/{occasion_id}/{term_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            request.AddUrlSegment("term_id", term_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
        }

        /// <summary>
        /// Upload video for an occasion
        /// </summary>
        /// <returns>The video for occasion async.</returns>
        /// <param name="input">Input.</param>
        /// <param name="occasion_id">Occasion identifier.</param>
        public Task<ItemResult<FactionAsset>> AddVideoForOccasionAsync(Guid faction_id, Models.Responses.UploadedFile input, Guid occasion_id)
        {
            // Identical to the photo upload except for the video segment in the route. The body
            // and return types are the same.
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"occasions/video/{faction_id}/{occasion_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
        }

        /// <summary>
        /// Term-scoped video upload to occasions/video/F/O/T, with the same JSON body as the other
        /// three upload methods.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddVideoForOccasionTermManagerAsync(Guid faction_id, Models.Responses.UploadedFile input, Guid occasion_id, Guid term_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"occasions/video/{faction_id}/{occasion_id}/{term_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            request.AddUrlSegment("term_id", term_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
        }

        /// <summary>
        /// Build a string to export an occasion's items as CSV.
        /// </summary>
        /// <returns>The items export.</returns>
        /// <param name="occasion_id">Occasion identifier.</param>
        public string GenerateItemsExportCSV(Guid occasion_id)
        {
            // No request is sent. The string is joined to BaseUrl by plain concatenation with no
            // separator handling, so a BaseUrl B and an id G give B/occasions/G/export_items_csv.
            // Unlike the request routes, this path starts with a slash.
            var resource = "/occasions/" + occasion_id.ToString() + "/export_items_csv";
            return Sdk.BaseUrl + resource;
        }

        /// <summary>
        /// Build a string to export an occasion's responses as CSV.
        /// </summary>
        /// <returns>The response export.</returns>
        /// <param name="occasion_id">Occasion identifier.</param>
        public string GenerateResponsesExportCSV(Guid occasion_id)
        {
            // Built the same way as the items export but ends in export_responses_csv. The caller
            // must fetch the returned address itself.
            var resource = "/occasions/" + occasion_id.ToString() + "/export_responses_csv";
            return Sdk.BaseUrl + resource;
        }

        /// <summary>
        /// Get the specified occasion, with items included.
        /// </summary>
        /// <returns>The occasion with items.</returns>
        /// <param name="occasion_id">Occasion identifier.</param>
        public Task<ItemResult<Occasion>> GetOccasionWithItemsAsync(Guid occasion_id)
        {
            // Uses the with_items route. GetOccasionManagerAsync below calls the manager route for
            // the same kind of id and returns the same ItemResult<Occasion> type.
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"occasions/{occasion_id}/with_items";
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Occasion>>(request);
        }

        public Task<ItemResult<Occasion>> GetOccasionManagerAsync(Guid occasion_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"occasions/{occasion_id}/manager";            
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Occasion>>(request);
        }


        /// <summary>
        /// The resource has no placeholders, so every identifier, faction_id included, is an
        /// optional filter sent as a named parameter. Unset Guids are passed as null and term_tags
        /// as an empty string.
        /// </summary>
        public Task<ListResult<Occasion>> FindManagerAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false,
                                                 Guid? faction_id = null, Guid? occasion_category_id = null, Guid? account_id = null, Guid? principal_id = null,
                                                 Guid? project_id = null, Guid? group_id = null, Guid? term_id = null, OccasionKind? kind = null, OccasionStatus? status = null, string term_tags = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"occasions/find_manager";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("occasion_category_id", occasion_category_id);
            request.AddParameter("account_id", account_id);
            request.AddParameter("principal_id", principal_id);
            request.AddParameter("project_id", project_id);
            request.AddParameter("group_id", group_id);
            request.AddParameter("term_id", term_id);
            request.AddParameter("kind", kind);
            request.AddParameter("status", status);
            request.AddParameter("term_tags", term_tags);
            return Sdk.ExecuteAsync<ListResult<Occasion>>(request);
        }


        public Task<ListResult<Occasion>> FindForBulletinAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false,
                                         Guid? faction_id = null, OccasionKind? kind = null)
        {
            // A narrower search on find_manager_bulletin: besides paging, sorting and keyword, it
            // accepts only faction_id and kind as filters.
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"occasions/find_manager_bulletin";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("kind", kind);
            return Sdk.ExecuteAsync<ListResult<Occasion>>(request);
        }

        /// <summary>
        /// Get occasions for the current faction and account.
        /// </summary>
        /// <returns>The for account faction async.</returns>
        /// <param name="faction_id">Faction identifier.</param>
        /// <param name="only_responded">If set to <c>true</c> only responded.</param>
        /// <param name="start">Start.</param>
        /// <param name="end">End.</param>
        public Task<ListResult<Occasion>> GetForFactionAccount(Guid faction_id, bool only_responded, DateTime start, DateTime end, Guid? occasion_category_id = null,
                                                               OccasionKind? kind = null, string term_tags = "", string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"occasions/for_account_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("only_responded", only_responded);
            // start and end are DateTime values handed to AddParameter unchanged, and their text
            // form in the request is left to the request library.
            request.AddParameter("start", start);
            request.AddParameter("end", end);
            request.AddParameter("occasion_category_id", occasion_category_id);
            request.AddParameter("kind", kind);
            request.AddParameter("term_tags", term_tags);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<Occasion>>(request);
        }

        /// <summary>
        /// Get occasions for the current faction and account, using a list based on when the occasion is scheduled to end.
        /// </summary>
        /// <returns>The for account faction async.</returns>
        /// <param name="faction_id">Faction identifier.</param>
        /// <param name="only_responded">If set to <c>true</c> only responded.</param>
        /// <param name="start">Start.</param>
        /// <param name="take">Take.</param>
        public Task<ListResult<Occasion>> GetForFactionAccountList(Guid faction_id, bool only_responded, DateTime start, int take, Guid? occasion_category_id = null, 
                                                                   OccasionKind? kind = null, string term_tags = "", string keyword = "")
        {
            // Replaces the end date of GetForFactionAccount with a take count and adds no skip, so
            // this call has no offset parameter.
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"occasions/for_account_faction/{faction_id}/list";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("only_responded", only_responded);
            request.AddParameter("start", start);
            request.AddParameter("take", take);
            request.AddParameter("occasion_category_id", occasion_category_id);
            request.AddParameter("kind", kind);
            request.AddParameter("term_tags", term_tags);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<Occasion>>(request);
        }


        public Task<ListResult<OccasionItem>> GetAvailableItemsForRespond(Guid occasion_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"occasions/{occasion_id}/available_items";
            // Lists OccasionItem rows for one occasion. The paging, sorting and keyword values are
            // added in a different order from the declaration, but the same five values are always
            // sent.
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<OccasionItem>>(request);
        }

        /// <summary>
        /// Insert or update an occasion.
        /// </summary>
        /// <returns>The occasion async.</returns>
        /// <param name="occasion">Occasion.</param>
        public Task<ItemResult<Occasion>> UpsertOccasionAsync(Occasion occasion)
        {
            // A single POST to occasions/upsert serves both insert and update. The JSON body is
            // the whole Occasion, and the response is read as ItemResult<Occasion>.
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"occasions/upsert";
            request.AddJsonBody(occasion);
            return Sdk.ExecuteAsync<ItemResult<Occasion>>(request);
        }

        /// <summary>
        /// Submit an occasion response.
        /// </summary>
        /// <returns>The response async.</returns>
        /// <param name="response">Response.</param>
        public Task<ItemResult<OccasionResponse>> SubmitResponseAsync(OccasionResponse response)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"occasions/respond";
            // The full OccasionResponse is posted as JSON to occasions/respond, and the reply is
            // deserialized into ItemResult<OccasionResponse>.
            request.AddJsonBody(response);
            return Sdk.ExecuteAsync<ItemResult<OccasionResponse>>(request);
        }

        public Task<ActionResult> MarkDownloadedAsync(Guid occasion_response_id, string calendar_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"occasions/downloaded/{occasion_response_id}/{calendar_id}";
            request.AddUrlSegment("occasion_response_id", occasion_response_id.ToString());
            // calendar_id is a string placed straight into the path without ToString, unlike the
            // Guid ids. The route is keyed by the response id.
            request.AddUrlSegment("calendar_id", calendar_id);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Same shape as MarkDownloadedAsync, but keyed by the occasion id instead of a response
        /// id, under the synchronized route.
        /// </summary>
        public Task<ActionResult> MarkSynchronizedAsync(Guid occasion_id, string calendar_id)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"occasions/synchronized/{occasion_id}/{calendar_id}";
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            request.AddUrlSegment("calendar_id", calendar_id);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ItemResult<OccasionRemark>> UpdateOccasionRemarkTextAsync(Guid occasion_remark_id, OccasionRemark remark){
            // The route prefix here is occasionsremarks, not occasions. The remark id goes in the
            // path and the remark object is the JSON body.
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"occasionsremarks/{occasion_remark_id}/update_body";
            request.AddUrlSegment("occasion_remark_id", occasion_remark_id.ToString());
            request.AddJsonBody(remark);
            return Sdk.ExecuteAsync<ItemResult<OccasionRemark>>(request);
        }

        public Task<ItemResult<OccasionRemarkReply>> UpdateOccasionRemarkReplyTextAsync(Guid occasion_remark_reply_id, OccasionRemarkReply remark)
        {
            // Builds the same occasionsremarks/<id>/update_body route as
            // UpdateOccasionRemarkTextAsync, filled with the reply id, and differs only in the
            // body and result types.
            var request = new RestRequestEx(Method.POST);
            request.Resource = @"occasionsremarks/{occasion_remark_reply_id}/update_body";
            request.AddUrlSegment("occasion_remark_reply_id", occasion_remark_reply_id.ToString());
            request.AddJsonBody(remark);
            return Sdk.ExecuteAsync<ItemResult<OccasionRemarkReply>>(request);
        }

        public Task<ListResult<AccountSimple>> FindAttendeesAsync(Guid occasion_id, int skip = 0, int take = 10, string keyword = "")
        {
            // Attendees come back as AccountSimple records. keyword is always sent, empty by
            // default, with skip 0 and take 10 unless given.
            var request = new RestRequestEx(Method.GET);
            request.Resource = @"occasions/{occasion_id}/attendees";
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<AccountSimple>>(request);
        }
    }
}
