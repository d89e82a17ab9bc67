/*
 * Declares an endpoint whose only member hands the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class PrincipalInviteEndpoint : EndpointBase {
		public PrincipalInviteEndpoint(TalrolioSDK api) : base(api) {}
	}
}
