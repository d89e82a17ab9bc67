/*
 * Declares an endpoint class with only a constructor and no request methods.
 */
using RestSharp;
using RestSharp.Authenticators;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class SeatTypesEndpoint : EndpointBase
    {
        public SeatTypesEndpoint(TalrolioSDK api) : base(api) {}
    }
}
