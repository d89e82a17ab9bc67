/*
 * Declares an endpoint whose constructor only hands the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class ThreadResponseEndpoint : EndpointBase {
		public ThreadResponseEndpoint(TalrolioSDK api) : base(api) {}
	}
}
