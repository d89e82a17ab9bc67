/*
 * Declares an endpoint whose only member hands the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class ChannelEndpoint : EndpointBase {
		public ChannelEndpoint(TalrolioSDK api) : base(api) {}
	}
}
