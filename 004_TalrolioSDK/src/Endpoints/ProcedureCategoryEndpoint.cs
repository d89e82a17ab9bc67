/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class ProcedureCategoryEndpoint : EndpointBase {
		public ProcedureCategoryEndpoint(TalrolioSDK api) : base(api) {}
	}
}
