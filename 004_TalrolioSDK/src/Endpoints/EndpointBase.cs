/*
 * Holds the SDK reference that each derived endpoint uses to execute its requests.
 */
namespace Talrolio.SDK.Endpoints
{
    public abstract class EndpointBase
    {
        public EndpointBase(TalrolioSDK sdk)
        {
            Sdk = sdk;
        }

        protected virtual TalrolioSDK Sdk { get; set; }
    }
}
