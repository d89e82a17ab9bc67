/*
 * Declares an endpoint whose constructor only passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class TermMemberEndpoint : EndpointBase {
		public TermMemberEndpoint(TalrolioSDK api) : base(api) {}
	}
}
