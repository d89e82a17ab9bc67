/*
 * Declares an endpoint whose only member hands the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class TopicResponseEndpoint : EndpointBase {
		public TopicResponseEndpoint(TalrolioSDK api) : base(api) {}
	}
}
