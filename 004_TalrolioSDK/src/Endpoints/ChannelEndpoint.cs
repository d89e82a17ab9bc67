using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class ChannelEndpoint : EndpointBase {
		public ChannelEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<Channel>> GetChannelAsync(Guid channel_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "channels/{channel_id}"
			};
			request.AddUrlSegment("channel_id", channel_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Channel>>(request);
		}

		public Task<ListResult<Channel>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "channels"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Channel>>(request);
		}

		public Task<ItemResult<Channel>> CreateChannelAsync(Channel channel) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "channels"
			};
			request.AddJsonBody(channel);
			return Sdk.ExecuteAsync<ItemResult<Channel>>(request);
		}

		public Task<ItemResult<Channel>> UpdateChannelAsync(Guid channel_id, Channel channel) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "channels/{channel_id}"
			};
			request.AddUrlSegment("channel_id", channel_id.ToString());
			request.AddJsonBody(channel);
			return Sdk.ExecuteAsync<ItemResult<Channel>>(request);
		}

		public Task<ActionResult> DeleteChannelAsync(Guid channel_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "channels/{channel_id}"
			};
			request.AddUrlSegment("channel_id", channel_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
