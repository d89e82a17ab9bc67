/*
 * Declares an endpoint whose constructor only passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class ChannelMemberEndpoint : EndpointBase {
		public ChannelMemberEndpoint(TalrolioSDK api) : base(api) {}
	}
}
