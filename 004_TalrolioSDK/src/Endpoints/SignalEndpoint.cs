/*
 * Exposes the server's signals routes as typed async calls. Each method builds a fresh
 * RestRequestEx with an HTTP verb and a route template. It fills the braced tokens from its Guid
 * arguments with AddUrlSegment, adds query values or a JSON body, and returns the task from
 * Sdk.ExecuteAsync without awaiting it. The methods keep no state of their own, so they can be
 * called in any order.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class SignalEndpoint : EndpointBase
    {
        public SignalEndpoint(TalrolioSDK api) : base(api) {}
        public Task<ItemResult<Signal>> GetSignalAsync(Guid signal_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "signals/{signal_id}";

            // Guid.ToString() writes the hyphenated 36-character form, and the name given here
            // must equal the {signal_id} token in Resource for it to be filled.
            request.AddUrlSegment("signal_id", signal_id.ToString());

            
            // The task is returned unawaited, so an exception thrown synchronously by ExecuteAsync
            // reaches the caller at the call itself rather than when awaiting.
            return Sdk.ExecuteAsync<ItemResult<Signal>>(request);
        }

        public Task<ListResult<Signal>> GetSignalByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "signals/by_faction/{faction_id}";

            request.AddUrlSegment("faction_id", faction_id.ToString());

            // Paging values are passed as given, with no range check here; the third page of ten
            // is skip 20, take 10.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Signal>>(request);
        }
        public Task<ListResult<Signal>> GetSignalByUserOriginatorAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "signals/by_useroriginator/{account_id}";

            request.AddUrlSegment("account_id", account_id.ToString());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Signal>>(request);
        }

        public Task<ItemResult<Signal>> CreateSignalAsync(Signal signal)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "signals";

            // The whole signal object is serialized as the JSON body, and the create route has no
            // id segment.
            request.AddJsonBody(signal);
            
            return Sdk.ExecuteAsync<ItemResult<Signal>>(request);
        }

        public Task<ItemResult<Signal>> UpdateSignalAsync(Guid signal_id, Signal signal)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "signals/{signal_id}";

            request.AddUrlSegment("signal_id", signal_id.ToString());

            // The id in the URL and the body are sent independently; nothing here checks that they
            // refer to the same signal.
            request.AddJsonBody(signal);
            
            return Sdk.ExecuteAsync<ItemResult<Signal>>(request);
        }

        public Task<ActionResult> DeleteSignalAsync(Guid signal_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "signals/{signal_id}";

            request.AddUrlSegment("signal_id", signal_id.ToString());

            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
