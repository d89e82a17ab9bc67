/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class ThreadEndpoint : EndpointBase {
		public ThreadEndpoint(TalrolioSDK api) : base(api) {}
	}
}
