/*
 * Declares an endpoint whose constructor only passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class PrincipalFriendRequestEndpoint : EndpointBase {
		public PrincipalFriendRequestEndpoint(TalrolioSDK api) : base(api) {}
	}
}
