using System.Threading.Tasks;
using RestSharp;

namespace Talrolio.SDK.Utility
{
    /// <summary>
    /// RestSharp's Add* calls return IRestRequest, so a chained request reaches the SDK as the
    /// interface; this sends it like any other request.
    /// </summary>
    public static class RestRequestExtensions
    {
        public static Task<T> ExecuteAsync<T>(this TalrolioSDK sdk, IRestRequest request) where T : new()
        {
            return sdk.ExecuteAsync<T>((RestRequest)request);
        }
    }
}
