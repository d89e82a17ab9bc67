/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class BulletinTranslationEndpoint : EndpointBase {
		public BulletinTranslationEndpoint(TalrolioSDK api) : base(api) {}
	}
}
