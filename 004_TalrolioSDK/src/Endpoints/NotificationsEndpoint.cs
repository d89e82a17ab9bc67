/*
 * Fetches one page of notifications for a faction. It fills faction_id into the path, adds skip,
 * take, order_by and descending as request parameters, and returns the task from Sdk.ExecuteAsync
 * without awaiting it.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class NotificationsEndpoint : EndpointBase
    {
        public NotificationsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// order_by defaults to an empty string, so that parameter is always sent, just with no
        /// value. Skip and take are 0 and 10 unless the caller passes others.
        /// </summary>
        public Task<ListResult<Notification>> GetNotificationForFactionAccount(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "notifications/for_account_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<Notification>>(request);
        }
    }
}
