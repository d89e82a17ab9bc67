/*
 * Builds an export link and sends no request. The link is Sdk.BaseUrl joined directly to a path
 * that begins with a slash and holds both Guids in hyphenated form.
 */
using System;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class PromotionConsumptionsEndpoint : EndpointBase
    {
        public PromotionConsumptionsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        public string GenerateExportExcel(Guid faction_id, Guid promotion_id)
        {
            var request = $"/promotionconsumptions/{faction_id.ToString()}/{promotion_id.ToString()}/export_excel";
            return Sdk.BaseUrl + request;
        }
    }
}
