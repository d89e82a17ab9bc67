using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class ChannelMemberEndpoint : EndpointBase {
		public ChannelMemberEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ItemResult<ChannelMember>> GetChannelMemberAsync(Guid channel_member_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "channelmembers/{channel_member_id}"
			};
			request.AddUrlSegment("channel_member_id", channel_member_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ChannelMember>>(request);
		}

		public Task<ListResult<ChannelMember>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "channelmembers"
			};
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<ChannelMember>>(request);
		}

		public Task<ItemResult<ChannelMember>> CreateChannelMemberAsync(ChannelMember channelmember) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "channelmembers"
			};
			request.AddJsonBody(channelmember);
			return Sdk.ExecuteAsync<ItemResult<ChannelMember>>(request);
		}

		public Task<ItemResult<ChannelMember>> UpdateChannelMemberAsync(Guid channel_member_id, ChannelMember channelmember) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "channelmembers/{channel_member_id}"
			};
			request.AddUrlSegment("channel_member_id", channel_member_id.ToString());
			request.AddJsonBody(channelmember);
			return Sdk.ExecuteAsync<ItemResult<ChannelMember>>(request);
		}

		public Task<ActionResult> DeleteChannelMemberAsync(Guid channel_member_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "channelmembers/{channel_member_id}"
			};
			request.AddUrlSegment("channel_member_id", channel_member_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
