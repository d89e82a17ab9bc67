/*
 * Declares an endpoint whose constructor only hands the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class PathTitleEndpoint : EndpointBase {
		public PathTitleEndpoint(TalrolioSDK api) : base(api) {}
	}
}
