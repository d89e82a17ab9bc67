/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class PathStepEndpoint : EndpointBase {
		public PathStepEndpoint(TalrolioSDK api) : base(api) {}
	}
}
