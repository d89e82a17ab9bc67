/*
 * Starts document signing through an SDK request, and builds a signed-document download address
 * locally without contacting the server.
 */
using RestSharp;
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models;
using Newtonsoft.Json;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Endpoints
{
    public class DocumentsEndpoint : EndpointBase
    {
        public DocumentsEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// allow_remind is placed in the path through bool.ToString(), as /True or /False, after
        /// the seat package item id.
        /// </summary>
        public Task<ItemResult<SendDocumentResult>> SignAsync(Guid seat_package_item_id,bool allow_remind)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "documents/sign/{seat_package_item_id}/{allow_remind}";
            request.AddUrlSegment("seat_package_item_id", seat_package_item_id.ToString());
            request.AddUrlSegment("allow_remind", allow_remind.ToString());
            return Sdk.ExecuteAsync<ItemResult<SendDocumentResult>>(request);
        }

        /// <summary>
        /// Builds the address from strings only and sends no request. With download false, the
        /// result is Sdk.BaseUrl followed by /documents/downloadsigned/{id}?download=False. The
        /// stub starts with a slash and is appended to BaseUrl as is.
        /// </summary>
        public string GenerateDownloadUrl(Guid seat_package_item_id, bool download)
        {
            var stub = "/documents/downloadsigned/" + seat_package_item_id.ToString() + "?download=" + download.ToString();
            return Sdk.BaseUrl + stub;
        }
    }
}
