/*
 * Declares an endpoint whose constructor only hands the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class FactionPhraseTranslationEndpoint : EndpointBase {
		public FactionPhraseTranslationEndpoint(TalrolioSDK api) : base(api) {}
	}
}
