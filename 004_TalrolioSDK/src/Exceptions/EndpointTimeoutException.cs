using System.Net;

namespace Talrolio.SDK.Exceptions
{
    /// <summary>
    /// The SDK stopped waiting for a reply; the status is set locally, not by a server.
    /// </summary>
    public class EndpointTimeoutException : EndpointException
    {
        public EndpointTimeoutException(HttpStatusCode statusCode, string message) : base(statusCode, message)
        {
        }
    }
}
