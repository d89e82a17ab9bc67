/*
 * Asks the server for a pre-signed upload URL by sending asset and target details as query
 * parameters, and reads the reply as an ItemResult of PreSignedUrl. This code does not perform the
 * upload.
 */
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Talrolio.SDK.Models;
using System.Threading.Tasks;
using RestSharp;
using System;
using System.Net.Http.Headers;

namespace Talrolio.SDK.Endpoints
{
    public class MediaEndpoint : EndpointBase
    {
        public MediaEndpoint(TalrolioSDK api) : base(api)
        {
        }

        
        public Task<ItemResult<PreSignedUrl>> GetTemporaryUploadUrl(
            AssetType asset_type,
            MediaTarget media_target,
            string name,
            Guid? target_id = default(Guid?),
            Guid? parent_id = default(Guid?),
            string verb = "PUT",
            string content_type = "multipart/form-data") 
        {
            
            var request = new RestRequestEx(Method.GET) {
                Resource = "media/upload_info"
            };
            // Both enums are sent as their numeric values, not their names.
            request.AddParameter("asset_type", (int)asset_type);
            request.AddParameter("media_target", (int)media_target);
            request.AddParameter("name", name);
            // A missing id becomes an empty string instead of null, so AddParameter always
            // receives a string for both ids.
            request.AddParameter("target_id", target_id.HasValue  ? target_id.ToString() : string.Empty);
            request.AddParameter("parent_id", parent_id.HasValue ? parent_id.ToString() : string.Empty);
            request.AddParameter("verb", verb);
            request.AddParameter("content_type", content_type);

            return this.Sdk.ExecuteAsync<ItemResult<PreSignedUrl>>(request); 
        }
    }
}
