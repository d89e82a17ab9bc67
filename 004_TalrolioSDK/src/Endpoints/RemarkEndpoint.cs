using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
	/// <summary>
	/// Calls endpoints for Remarks.
	/// </summary>
	public class RemarkEndpoint : EndpointBase
	{
		public RemarkEndpoint(TalrolioSDK api): base(api)
		{

		}

		/// <summary>
		/// Fetch a Remark by ID.
		/// </summary>
		/// <param name="bulletin_id">the unique ID of the associated Bulletin</param>
		/// <param name="remark_id">the unique ID of the resource</param>
		/// <returns>a single resource</returns>
		public Task<ItemResult<Remark>> GetRemarkAsync(Guid bulletin_id, Guid remark_id)				
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			// Reading a remark needs both the bulletin and remark IDs in the path, in that order.
 			request.Resource = "remarks/{bulletin_id}/{remark_id}";			
 			// The order of AddUrlSegment calls does not matter; each placeholder is replaced by
 			// its name.
 			request.AddUrlSegment("remark_id", remark_id.ToString());			
 			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());			

 			return Sdk.ExecuteAsync<ItemResult<Remark>>(request);			
 		}

		/// <summary>
		/// Fetch multiple Remarks by Bulletin.
		/// </summary>		
		/// <param name="bulletin_id">the ID of the associated Bulletin</param>
		/// <param name="skip">the number of results to start with</param>
		/// <param name="take">the number of results to take</param>
		/// <param name="order_by">the key on the result to order by</param>
		/// <param name="descending">a value indicating to sort descending</param>
		/// <returns>A list of resources</returns> 		
	   	public Task<ListResult<Remark>> GetRemarkByBulletinAsync(Guid bulletin_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			request.Resource = "remarks/by_bulletin/{bulletin_id}";			
 			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			// Paging and sorting here match the by-account call, so callers can reuse the same
			// paging state.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);

 			return Sdk.ExecuteAsync<ListResult<Remark>>(request);			
 		}

		/// <summary>
		/// Fetch multiple Remarks by Account.
		/// </summary>		
		/// <param name="account_id">the ID of the Account</param>
		/// <param name="skip">the number of results to start with</param>
		/// <param name="take">the number of results to take</param>
		/// <param name="order_by">the key on the result to order by</param>
		/// <param name="descending">a value indicating to sort descending</param>
		/// <returns>A list of resources</returns> 		
	   	public Task<ListResult<Remark>> GetRemarkByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			request.Resource = "remarks/by_account/{account_id}";			
 			// Lists remarks by account instead of by bulletin, with the same default page of 10.
 			request.AddUrlSegment("account_id", account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);

 			return Sdk.ExecuteAsync<ListResult<Remark>>(request);			
 		}

		/// <summary>
		/// Create a new Remark.
		/// </summary>
		/// <param name="remark">the resource</param>
		/// <returns>the new resource</returns> 		
	   	public Task<ItemResult<Remark>> CreateRemarkAsync(Remark remark)                
 		{			
 			var request = new RestRequestEx(Method.POST);			
 			request.Resource = "remarks";							
 			// The bulletin link must be carried in the body, since create has no path segments.
 			request.AddJsonBody(remark);			

 			return Sdk.ExecuteAsync<ItemResult<Remark>>(request);			
 		}

		/// <summary>
		/// Update a Remark.
		/// </summary>		
		/// <param name="remark_id">the unique ID of the resource</param>
		/// <param name="remark">the resource</param>
		/// <returns>the updated resource</returns> 		
	   	public Task<ItemResult<Remark>> UpdateRemarkAsync(Guid remark_id, Remark remark)                
 		{			
 			var request = new RestRequestEx(Method.PUT);			
 			// Update and delete address a remark by its ID alone, unlike the get, which also needs
 			// the bulletin ID.
 			request.Resource = "remarks/{remark_id}";			
 			request.AddUrlSegment("remark_id", remark_id.ToString());			
 			request.AddJsonBody(remark);			

 			return Sdk.ExecuteAsync<ItemResult<Remark>>(request);			
 		} 

		/// <summary>
		/// Delete a Remark.
		/// </summary>		
		/// <param name="remark_id">the unique ID of the resource</param> 		
	   	public Task<ActionResult> DeleteRemarkAsync(Guid remark_id)                
 		{			
 			var request = new RestRequestEx(Method.DELETE);			
 			request.Resource = "remarks/{remark_id}";			
 			request.AddUrlSegment("remark_id", remark_id.ToString());			

 			return Sdk.ExecuteAsync<ActionResult>(request);			
 		}
	}
}
