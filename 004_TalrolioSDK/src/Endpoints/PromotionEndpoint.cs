/*
 * Declares an endpoint whose constructor only hands the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class PromotionEndpoint : EndpointBase {
		public PromotionEndpoint(TalrolioSDK api) : base(api) {}
	}
}
