/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class TranslationEndpoint : EndpointBase {
		public TranslationEndpoint(TalrolioSDK api) : base(api) {}
	}
}
