/*
 * Declares an endpoint whose only member hands the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class PathFieldEndpoint : EndpointBase {
		public PathFieldEndpoint(TalrolioSDK api) : base(api) {}
	}
}
