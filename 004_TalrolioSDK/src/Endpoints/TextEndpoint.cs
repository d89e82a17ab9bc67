/*
 * Sends Bulletin or Occasion objects as JSON POSTs to the text/markdown routes and returns the
 * server's reply, typed as the same model inside an ItemResult.
 */
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
    public class TextEndpoint : EndpointBase
    {
        public TextEndpoint(TalrolioSDK api) : base(api) {}
        /// <summary>
        /// This method does not modify input; the returned ItemResult is a separate value.
        /// </summary>
        public Task<ItemResult<Bulletin>> ParseMarkdownBulletinAsync(Bulletin input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "text/markdown/bulletin";

            request.AddJsonBody(input);
            
            return Sdk.ExecuteAsync<ItemResult<Bulletin>>(request);
        }

        public Task<ItemResult<Occasion>> ParseMarkdownOccasionAsync(Occasion input)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "text/markdown/occasion";

            request.AddJsonBody(input);
            
            return Sdk.ExecuteAsync<ItemResult<Occasion>>(request);
        }
    }
}
