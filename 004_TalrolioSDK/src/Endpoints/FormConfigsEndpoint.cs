/*
 * Sends a FormConfig as a JSON body in a POST to formconfigs/upsert and reads the reply as an
 * ItemResult of FormConfig.
 */
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models;
using System.Threading.Tasks;
using RestSharp;
using System.Net.Http.Headers;

namespace Talrolio.SDK.Endpoints
{
    public class FormConfigsEndpoint : EndpointBase
    {
        public FormConfigsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        
        public Task<ItemResult<FormConfig>> UpsertFormConfigAsync(
            FormConfig formconfig) 
        {
            
            var request = new RestRequestEx(Method.POST) {
                Resource = "formconfigs/upsert"
            };
            // The whole FormConfig object is serialized as the request body.
            request.AddJsonBody(formconfig);

            return this.Sdk.ExecuteAsync<ItemResult<FormConfig>>(request); 
        }
    }
}
