#pragma warning disable CS0108, CS1573, CS1591

using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using CancellationToken = System.Threading.CancellationToken;

namespace Talrolio.SDK.Endpoints
{
    // Generated from: RemarkEndpoints.cs
    public class RemarksEndpoint : EndpointBase
    {
        /// <summary>
        /// Requests here run through the shared TalrolioSDK, like the other endpoint classes.
        /// </summary>
        public RemarksEndpoint(TalrolioSDK api) : base(api) { }
    
        /// <summary>
        /// Returns the Remark model object for client edit.
        /// 
        /// Security Notes: You must be the remark author and a member of the faction of the remark before you can
        /// edit the content.
        /// </summary>
        /// <param name="remark_id">The remark id.</param>
        public Task<ItemResult<Remark>> GetForEditAsync(Guid remark_id)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            // The for_edit route is distinct from any general reader and is meant to be used
            // before UpdateContentAsync.
            request.Resource = "remarks/for_edit/{remark_id}";
            
            request.AddUrlSegment("remark_id", remark_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<Remark>>(request);
        }
    
        /// <summary>
        /// Update the content of the remark only. This is typically used after a Get for Edit has occurred.
        /// Security Notes: This API is only used by the remark author and only if the remark 
        /// is a member of the faction. 
        /// </summary>
        /// <param name="remark_id">Remark identifier.</param>
        /// <param name="remark">The remark record.</param>
        public Task<ItemResult<Remark>> UpdateContentAsync(Guid remark_id, Remark remark)
        {
            var request = new RestRequestEx(RestSharp.Method.POST);
            // This uses POST to an update_content sub-route, not PUT. The whole Remark is sent
            // even though only the content is meant to change.
            request.Resource = "remarks/{remark_id}/update_content";
            
            request.AddUrlSegment("remark_id", remark_id.ToString());
            
            request.AddJsonBody(remark);

            return Sdk.ExecuteAsync<ItemResult<Remark>>(request);
        }
    
        /// <summary>
        /// 
        /// Security Notes: This API is only used by a bulletin member.
        /// </summary>
        /// <param name="bulletin_id">The bulletin id.</param>
        /// <param name="remark_id">The last remark id.</param>
        /// <param name="skip">Records to skip</param>
        /// <param name="take">Records to return</param>
        /// <param name="order_by">Ordering field(advanced)</param>
        /// <param name="descending">Descending flag(advanced)</param>
        public Task<ListResult<Remark>> GetRemarksUntilAsync(Guid bulletin_id, Guid remark_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(RestSharp.Method.GET);
            // Both IDs are path segments. remark_id is the last remark to read up to, so it is
            // required even on the first page.
            request.Resource = "remarks/for_specific/{bulletin_id}/{remark_id}";
            
            request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
            request.AddUrlSegment("remark_id", remark_id.ToString());
            
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<Remark>>(request);
        }
    }
}
