/*
 * Declares an endpoint whose constructor only passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class PathEndpoint : EndpointBase {
		public PathEndpoint(TalrolioSDK api) : base(api) {}
	}
}
