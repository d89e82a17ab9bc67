/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class PostEndpoint : EndpointBase {
		public PostEndpoint(TalrolioSDK api) : base(api) {}
	}
}
