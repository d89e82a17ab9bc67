using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class ChannelTargetEndpoint : EndpointBase {
		public ChannelTargetEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<ChannelTarget>> GetChannelTargetAsync(Guid channel_target_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "channeltargets/{channel_target_id}"
			};
			request.AddUrlSegment("channel_target_id", channel_target_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ChannelTarget>>(request);
		}

		public Task<ListResult<ChannelTarget>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "channeltargets"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<ChannelTarget>>(request);
		}

		public Task<ItemResult<ChannelTarget>> CreateChannelTargetAsync(ChannelTarget channeltarget) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "channeltargets"
			};
			request.AddJsonBody(channeltarget);
			return Sdk.ExecuteAsync<ItemResult<ChannelTarget>>(request);
		}

		public Task<ItemResult<ChannelTarget>> UpdateChannelTargetAsync(Guid channel_target_id, ChannelTarget channeltarget) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "channeltargets/{channel_target_id}"
			};
			request.AddUrlSegment("channel_target_id", channel_target_id.ToString());
			request.AddJsonBody(channeltarget);
			return Sdk.ExecuteAsync<ItemResult<ChannelTarget>>(request);
		}

		public Task<ActionResult> DeleteChannelTargetAsync(Guid channel_target_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "channeltargets/{channel_target_id}"
			};
			request.AddUrlSegment("channel_target_id", channel_target_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
