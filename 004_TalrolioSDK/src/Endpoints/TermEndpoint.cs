/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class TermEndpoint : EndpointBase {
		public TermEndpoint(TalrolioSDK api) : base(api) {}
	}
}
