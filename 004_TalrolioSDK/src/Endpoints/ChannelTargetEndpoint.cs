/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class ChannelTargetEndpoint : EndpointBase {
		public ChannelTargetEndpoint(TalrolioSDK api) : base(api) {}
	}
}
