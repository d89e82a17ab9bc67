/*
 * Declares an endpoint whose constructor only passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class TopicEndpoint : EndpointBase {
		public TopicEndpoint(TalrolioSDK api) : base(api) {}
	}
}
