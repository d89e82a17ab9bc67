/*
 * Exposes the occasionresponses REST routes as typed async calls: one fetch that needs two ids, an
 * open filtered search, four paged lists keyed by occasion, account, form or merged response, and
 * create, update and delete. Each method builds a new RestRequestEx and fills {name} placeholders
 * in the relative Resource from Guid arguments. It then adds query parameters or the model as JSON
 * and returns the Task from Sdk.ExecuteAsync unawaited. The four keyed lists share one parameter
 * set (skip, take, order_by, descending, keyword, response) and differ only in the path, so a
 * change to one usually belongs in all four. No state is kept between calls.
 */
#pragma exclude_file
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class OccasionResponseEndpoint : EndpointBase
    {
        /// <summary>
        /// The constructor only passes the TalrolioSDK instance to EndpointBase; this class
        /// declares no fields of its own.
        /// </summary>
        public OccasionResponseEndpoint(TalrolioSDK api)
            : base(api) { }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../occasionresponses/{occasion_id}/{occasion_response_id}
        public Task<ItemResult<OccasionResponse>> GetOccasionResponseAsync(System.Guid occasion_id, System.Guid occasion_response_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "occasionresponses/{occasion_id}/{occasion_response_id}";
            // RestSharp matches segments to placeholders by name, so adding occasion_response_id
            // before occasion_id still fills both slots correctly. This fetch needs both ids,
            // while update and delete below address a response by its own id alone.
            request.AddUrlSegment("occasion_response_id", occasion_response_id.ToString());
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<OccasionResponse>>(request);
        }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -G \
        ////        --data-urlencode "skip={skip}" \
        ////        --data-urlencode "take={take}" \
        ////        --data-urlencode "descending={descending}" \
        ////        https://...../occasionresponses
        public Task<ListResult<OccasionResponse>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? occasion_id = null, System.Guid? account_id = null, System.Guid? form_id = null, System.Guid? occasion_response_id_merged = null, AttendingType? response = null)
        {
            // Find queries the collection root. Unlike the keyed lists below, the occasion,
            // account, form and merged-response ids are optional query parameters here rather than
            // path segments, so several can be set in one call.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "occasionresponses";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            // order_by and keyword are added even when left at their empty defaults, so every Find
            // request carries them.
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // Each nullable filter is handed to AddParameter as it stands, null included. Nothing
            // in this method drops unset filters before sending.
            request.AddParameter("occasion_id", occasion_id);
            request.AddParameter("account_id", account_id);
            request.AddParameter("form_id", form_id);
            request.AddParameter("occasion_response_id_merged", occasion_response_id_merged);
            // response filters on AttendingType. Like the ids above, it is passed as the nullable
            // value with no conversion here.
            request.AddParameter("response", response);
            return Sdk.ExecuteAsync<ListResult<OccasionResponse>>(request);
        }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -G \
        ////        --data-urlencode "skip={skip}" \
        ////        --data-urlencode "take={take}" \
        ////        --data-urlencode "descending={descending}" \
        ////        --data-urlencode "keyword={keyword}" \
        ////        --data-urlencode "response={response}" \
        ////        https://...../occasionresponses/by_occasion/{occasion_id}
        public Task<ListResult<OccasionResponse>> GetOccasionResponseByOccasionAsync(System.Guid occasion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", AttendingType? response = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "occasionresponses/by_occasion/{occasion_id}";
            // occasion_id moves into the path instead of the query. The other filters are still
            // sent on every call, including an empty keyword and a null response.
            request.AddUrlSegment("occasion_id", occasion_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // response is a nullable AttendingType and is added even when null, as in Find.
            request.AddParameter("response", response);
            return Sdk.ExecuteAsync<ListResult<OccasionResponse>>(request);
        }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -G \
        ////        --data-urlencode "skip={skip}" \
        ////        --data-urlencode "take={take}" \
        ////        --data-urlencode "descending={descending}" \
        ////        --data-urlencode "keyword={keyword}" \
        ////        --data-urlencode "response={response}" \
        ////        https://...../occasionresponses/by_account/{account_id}
        public Task<ListResult<OccasionResponse>> GetOccasionResponseByAccountAsync(System.Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", AttendingType? response = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "occasionresponses/by_account/{account_id}";
            // This is the same request shape as the by_occasion list, with account_id in the path.
            // Keep the parameter sets of the four keyed lists in step.
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("response", response);
            return Sdk.ExecuteAsync<ListResult<OccasionResponse>>(request);
        }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -G \
        ////        --data-urlencode "skip={skip}" \
        ////        --data-urlencode "take={take}" \
        ////        --data-urlencode "descending={descending}" \
        ////        --data-urlencode "keyword={keyword}" \
        ////        --data-urlencode "response={response}" \
        ////        https://...../occasionresponses/by_form/{form_id}
        public Task<ListResult<OccasionResponse>> GetOccasionResponseByFormAsync(System.Guid form_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", AttendingType? response = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "occasionresponses/by_form/{form_id}";
            // Only the path differs from the other keyed lists: form_id fills the by_form segment.
            // Paging, ordering, keyword and response are added the same way.
            request.AddUrlSegment("form_id", form_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("response", response);
            return Sdk.ExecuteAsync<ListResult<OccasionResponse>>(request);
        }

        ////        curl
        ////        -X GET \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -G \
        ////        --data-urlencode "skip={skip}" \
        ////        --data-urlencode "take={take}" \
        ////        --data-urlencode "descending={descending}" \
        ////        --data-urlencode "keyword={keyword}" \
        ////        --data-urlencode "response={response}" \
        ////        https://...../occasionresponses/by_mergedresponse/{occasion_response_id}
        public Task<ListResult<OccasionResponse>> GetOccasionResponseByMergedResponseAsync(System.Guid occasion_response_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", AttendingType? response = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "occasionresponses/by_mergedresponse/{occasion_response_id}";
            // The Guid fills the by_mergedresponse path. Find offers a query filter named
            // occasion_response_id_merged instead, so the same Guid travels under different names
            // in the two calls.
            request.AddUrlSegment("occasion_response_id", occasion_response_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("response", response);
            return Sdk.ExecuteAsync<ListResult<OccasionResponse>>(request);
        }

        ////        curl
        ////        -X POST \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -d '{
        ////			"occasion_id":"GUID",
        ////			"account_id":"GUID",
        ////			"occasion_response_id":"GUID",
        ////			"invited_by_account_id":"GUID",
        ////			"created_on":"nowUTCDate",
        ////			"civilization_id":"GUID",
        ////			"kingdom_id":"GUID",
        ////			"form_id":"GUID",
        ////			"name":"string",
        ////			"custom_link":"string",
        ////			"phone":"string",
        ////			"email":"string",
        ////			"group_name":"string",
        ////			"attending":"int",
        ////			"party_size":"int",
        ////			"street_address":"string",
        ////			"guests":"array",
        ////			"response":"array",
        ////			"response_text":"array",
        ////			"ip_address":"string",
        ////			"client_version":"string"}' \
        ////        https://...../occasionresponses
        public Task<ItemResult<OccasionResponse>> CreateOccasionResponseAsync(OccasionResponse occasionresponse)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "occasionresponses";
            // The whole model is serialized as the body. The body example lists fields such as
            // created_on and ip_address, but nothing here fills or checks them; whatever the
            // object holds is sent.
            request.AddJsonBody(occasionresponse);
            return Sdk.ExecuteAsync<ItemResult<OccasionResponse>>(request);
        }

        ////        curl
        ////        -X PUT \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        -d '{
        ////			"occasion_id":"GUID",
        ////			"account_id":"GUID",
        ////			"occasion_response_id":"GUID",
        ////			"invited_by_account_id":"GUID",
        ////			"created_on":"nowUTCDate",
        ////			"civilization_id":"GUID",
        ////			"kingdom_id":"GUID",
        ////			"form_id":"GUID",
        ////			"name":"string",
        ////			"custom_link":"string",
        ////			"phone":"string",
        ////			"email":"string",
        ////			"group_name":"string",
        ////			"attending":"int",
        ////			"party_size":"int",
        ////			"street_address":"string",
        ////			"guests":"array",
        ////			"response":"array",
        ////			"response_text":"array",
        ////			"ip_address":"string",
        ////			"client_version":"string"}' \
        ////        https://...../occasionresponses/{occasion_response_id}
        public Task<ItemResult<OccasionResponse>> UpdateOccasionResponseAsync(System.Guid occasion_response_id, OccasionResponse occasionresponse)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "occasionresponses/{occasion_response_id}";
            // The id in the path and the id field inside the body are set separately, and this
            // method does not compare them.
            request.AddUrlSegment("occasion_response_id", occasion_response_id.ToString());
            request.AddJsonBody(occasionresponse);
            return Sdk.ExecuteAsync<ItemResult<OccasionResponse>>(request);
        }

        ////        curl
        ////        -X DELETE \
        ////        -H 'Content-Type: application/json' \
        ////        -H "Authorization: $BEARER" \
        ////        https://...../occasionresponses/{occasion_response_id}
        public Task<ActionResult> DeleteOccasionResponseAsync(System.Guid occasion_response_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "occasionresponses/{occasion_response_id}";
            request.AddUrlSegment("occasion_response_id", occasion_response_id.ToString());
            // This delete returns an ActionResult with no model, and the path takes only the
            // response id, not the occasion id that the fetch above requires.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }

}
