/*
 * Sends a Pin as a JSON body to one of three pins paths (ensure, remove or move) and reads each
 * reply as an ActionResult. All three methods use the same Pin type, so the path alone selects the
 * action. None of the methods checks or changes the pin before sending it.
 */
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models;
using System.Threading.Tasks;
using RestSharp;
using System.Net.Http.Headers;

namespace Talrolio.SDK.Endpoints
{
    public class PinsEndpoint : EndpointBase
    {
        public PinsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        
        public Task<ActionResult> EnsurePinAsync(
            Pin pin) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "pins/ensure"
            };
            request.AddJsonBody(pin);

            return this.Sdk.ExecuteAsync<ActionResult>(request); 
        }
        
        public Task<ActionResult> RemovePinAsync(
            Pin pin) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "pins/remove"
            };
            request.AddJsonBody(pin);

            return this.Sdk.ExecuteAsync<ActionResult>(request); 
        }
        
        /// <summary>
        /// There is no separate position argument; the fields on the Pin are all that gets sent.
        /// </summary>
        public Task<ActionResult> MovePinAsync(
            Pin pin) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "pins/move"
            };
            request.AddJsonBody(pin);

            return this.Sdk.ExecuteAsync<ActionResult>(request); 
        }

        
    }
}
