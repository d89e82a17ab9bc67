/*
 * Provides typed calls for the suzyredemptionlines routes. It offers a read by id, two paged
 * listings keyed by the SuzyRedemption id or by the SuzyMissionResponse id, and create, update and
 * delete. Each method builds a new RestRequestEx, substitutes its Guid into the braced route
 * token, and adds query or JSON body data. It then returns the task from Sdk.ExecuteAsync without
 * awaiting it.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class SuzyRedemptionLineEndpoint : EndpointBase
    {
        public SuzyRedemptionLineEndpoint(TalrolioSDK api) : base(api) {}
        public Task<ItemResult<SuzyRedemptionLine>> GetSuzyRedemptionLineAsync(Guid suzy_redemption_line_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "suzyredemptionlines/{suzy_redemption_line_id}";

            // The segment name repeats the token in Resource exactly, and Guid.ToString() writes
            // the hyphenated 36-character form.
            request.AddUrlSegment("suzy_redemption_line_id", suzy_redemption_line_id.ToString());

            
            return Sdk.ExecuteAsync<ItemResult<SuzyRedemptionLine>>(request);
        }

        /// <summary>
        /// Lists by the parent redemption; with the defaults the request carries skip 0, take 10,
        /// an empty order_by and descending false.
        /// </summary>
        public Task<ListResult<SuzyRedemptionLine>> GetSuzyRedemptionLineBySuzyRedemptionAsync(Guid suzy_redemption_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "suzyredemptionlines/by_suzyredemption/{suzy_redemption_id}";

            request.AddUrlSegment("suzy_redemption_id", suzy_redemption_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<SuzyRedemptionLine>>(request);
        }
        /// <summary>
        /// Same shape as the listing above, differing only in route and token; both take the same
        /// paging arguments.
        /// </summary>
        public Task<ListResult<SuzyRedemptionLine>> GetSuzyRedemptionLineBySuzyMissionResponseAsync(Guid suzy_mission_response_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "suzyredemptionlines/by_suzymissionresponse/{suzy_mission_response_id}";

            request.AddUrlSegment("suzy_mission_response_id", suzy_mission_response_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<SuzyRedemptionLine>>(request);
        }

        public Task<ItemResult<SuzyRedemptionLine>> CreateSuzyRedemptionLineAsync(SuzyRedemptionLine suzyredemptionline)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "suzyredemptionlines";

            // The line is serialized as the JSON body, and the create route has no id token.
            request.AddJsonBody(suzyredemptionline);
            
            return Sdk.ExecuteAsync<ItemResult<SuzyRedemptionLine>>(request);
        }

        public Task<ItemResult<SuzyRedemptionLine>> UpdateSuzyRedemptionLineAsync(Guid suzy_redemption_line_id, SuzyRedemptionLine suzyredemptionline)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "suzyredemptionlines/{suzy_redemption_line_id}";

            request.AddUrlSegment("suzy_redemption_line_id", suzy_redemption_line_id.ToString());

            // The URL id and the body travel separately, with no check here that they agree.
            request.AddJsonBody(suzyredemptionline);
            
            return Sdk.ExecuteAsync<ItemResult<SuzyRedemptionLine>>(request);
        }

        public Task<ActionResult> DeleteSuzyRedemptionLineAsync(Guid suzy_redemption_line_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "suzyredemptionlines/{suzy_redemption_line_id}";

            request.AddUrlSegment("suzy_redemption_line_id", suzy_redemption_line_id.ToString());

            
            // Because the return is unawaited, a synchronous throw from ExecuteAsync happens at
            // the call, not inside the task.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
