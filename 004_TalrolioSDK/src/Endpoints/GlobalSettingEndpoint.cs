/*
 * Declares an endpoint whose only member passes the SDK to EndpointBase.
 */
namespace Talrolio.SDK.Endpoints {
	public class GlobalSettingEndpoint : EndpointBase {
		public GlobalSettingEndpoint(TalrolioSDK api) : base(api) {}
	}
}
