using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Read-only listing of the channels a faction account can see.
    /// </summary>
    public class ChannelsEndpoint : EndpointBase
    {
        public ChannelsEndpoint(TalrolioSDK api) : base(api) { }

        public Task<ListResult<Channel>> GetForAccountFaction(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "channels/for_account_faction/{faction_id}";
            req.AddUrlSegment("faction_id", faction_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<Channel>>(req, null);
        }
    }

    /// <summary>
    /// Read-only listing of the targets of one channel.
    /// </summary>
    public class ChannelTargetsEndpoint : EndpointBase
    {
        public ChannelTargetsEndpoint(TalrolioSDK api) : base(api) { }

        public Task<ListResult<ChannelTarget>> GetForChannel(Guid channel_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var req = new RestRequestEx(Method.GET);
            req.Resource = "channeltargets/for_channel/{channel_id}";
            req.AddUrlSegment("channel_id", channel_id.ToString());
            req.AddParameter("skip", skip);
            req.AddParameter("take", take);
            req.AddParameter("order_by", order_by);
            req.AddParameter("descending", descending);
            return this.Sdk.ExecuteAsync<ListResult<ChannelTarget>>(req, null);
        }
    }
}
