using RestSharp;

namespace Talrolio.SDK
{
    /// <summary>
    /// The request every endpoint builds; TalrolioSDK sets its format, serializer and headers when
    /// it is sent.
    /// </summary>
    public class RestRequestEx : RestRequest
    {
        public RestRequestEx(Method method) : base(method)
        {
        }
    }
}
