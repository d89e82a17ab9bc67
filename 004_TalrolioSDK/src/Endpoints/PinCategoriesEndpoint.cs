/*
 * Fetches one page of pin categories for a faction. It puts faction_id in the resource path, adds
 * the four paging and sorting values as request parameters, and returns the task from
 * Sdk.ExecuteAsync without awaiting it.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class PinCategoriesEndpoint : EndpointBase
    {
        public PinCategoriesEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// The request always carries all four parameters. With no optional arguments it sends skip
        /// 0, take 10, an empty order_by and descending false.
        /// </summary>
        public Task<ListResult<PinCategory>> GetPinCategoryForAccountFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "pincategorys/for_account_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<PinCategory>>(request);
        }
    }
}
