/*
 * Wraps the "occasionremarks" REST resource: each method creates a RestSharp request, fills the
 * path, query or JSON body, and returns the task from the inherited Sdk client. There is no Find
 * method. Listing goes through the two by_… routes, which take paging and sorting but, unlike the
 * other endpoints here, no keyword parameter.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
namespace Talrolio.SDK.Endpoints
{
    public class OccasionRemarkEndpoint : EndpointBase
    {
        public OccasionRemarkEndpoint(TalrolioSDK api) : base(api)
        {
        }
		public Task<ItemResult<OccasionRemark>> GetOccasionRemarkAsync(Guid occasion_remark_id)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasionremarks/{occasion_remark_id}";	
			r.AddUrlSegment("occasion_remark_id", occasion_remark_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<OccasionRemark>>(r);
		}
		/// <summary>
		/// Lists remarks for one occasion; only skip, take, order_by and descending are sent as
		/// query parameters.
		/// </summary>
		public Task<ListResult<OccasionRemark>> GetOccasionRemarkByOccasionAsync(Guid occasion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasionremarks/by_occasion/{occasion_id}";	
			r.AddUrlSegment("occasion_id", occasion_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<OccasionRemark>>(r);
		}
		/// <summary>
		/// Lists remarks by account id under by_account, with the same four query parameters.
		/// </summary>
		public Task<ListResult<OccasionRemark>> GetOccasionRemarkByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasionremarks/by_account/{account_id}";	
			r.AddUrlSegment("account_id", account_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<OccasionRemark>>(r);
		}


		/// <summary>
		/// Creates a remark with a POST of the JSON-serialized object to the bare collection.
		/// </summary>
		public Task<ItemResult<OccasionRemark>> CreateOccasionRemarkAsync(OccasionRemark occasionremark)
		{
			var r = new RestRequestEx(RestSharp.Method.POST);
			r.Resource = "occasionremarks";
			r.AddJsonBody(occasionremark);
			return Sdk.ExecuteAsync<ItemResult<OccasionRemark>>(r);
		}
		/// <summary>
		/// Updates with a PUT to the remark's path; the id comes from the argument and the remark
		/// object goes in the body.
		/// </summary>
		public Task<ItemResult<OccasionRemark>> UpdateOccasionRemarkAsync(Guid occasion_remark_id, OccasionRemark occasionremark)
		{
			var r = new RestRequestEx(RestSharp.Method.PUT);
			r.Resource = "occasionremarks/{occasion_remark_id}";
			r.AddUrlSegment("occasion_remark_id", occasion_remark_id.ToString());
			r.AddJsonBody(occasionremark);
			return Sdk.ExecuteAsync<ItemResult<OccasionRemark>>(r);
		}
		/// <summary>
		/// Deletes by id with no body, reading the reply as ActionResult.
		/// </summary>
		public Task<ActionResult> DeleteOccasionRemarkAsync(Guid occasion_remark_id)
		{
			var r = new RestRequestEx(RestSharp.Method.DELETE);
			r.Resource = "occasionremarks/{occasion_remark_id}";	
			r.AddUrlSegment("occasion_remark_id", occasion_remark_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(r);		
		 } 
    }
}
