/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class PrincipalPathEndpoint : EndpointBase {
		public PrincipalPathEndpoint(TalrolioSDK api) : base(api) {}
	}
}
