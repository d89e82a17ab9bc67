/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class TopicDesignationEndpoint : EndpointBase {
		public TopicDesignationEndpoint(TalrolioSDK api) : base(api) {}
	}
}
