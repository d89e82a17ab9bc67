/*
 * Declares an endpoint whose only member hands the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class TermPackageEndpoint : EndpointBase {
		public TermPackageEndpoint(TalrolioSDK api) : base(api) {}
	}
}
