using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
	/// <summary>
	/// Calls endpoints for Promotion Grants.
	/// </summary>
	public class PromotionGrantEndpoint : EndpointBase
	{
		/// <summary>
		/// The base stores the shared client; every request below runs through Sdk.ExecuteAsync, so
		/// auth and the base URL come from that one instance.
		/// </summary>
		public PromotionGrantEndpoint(TalrolioSDK api): base(api)
		{

		}

		/// <summary>
		/// Fetch a Promotion Grant by ID.
		/// </summary>
		/// <param name="promotion_grant_id">the unique ID of the resource</param>
		/// <returns>a single resource</returns>
		public Task<ItemResult<PromotionGrant>> GetPromotionGrantAsync(Guid promotion_grant_id)				
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			// The resource is a template, and the {promotion_grant_id} placeholder must match the
 			// AddUrlSegment name exactly or the braces are sent literally.
 			request.Resource = "promotiongrants/{promotion_grant_id}";			
 			request.AddUrlSegment("promotion_grant_id", promotion_grant_id.ToString());			

 			// The task is returned without awaiting, so any exceptions surface to the caller when
 			// it awaits.
 			return Sdk.ExecuteAsync<ItemResult<PromotionGrant>>(request);			
 		}

		/// <summary>
		/// Fetch a multiple Promotion Grants by Promotion.
		/// </summary>		
		/// <param name="promotion_id">the ID of the associtated promotion</param>
		/// <param name="skip">the number of results to start with</param>
		/// <param name="take">the number of results to take</param>
		/// <param name="order_by">the key on the result to order by</param>
		/// <param name="descending">a value indicating to sort descending</param>
		/// <returns>A list of resources</returns> 		
	   	public Task<ListResult<PromotionGrant>> GetPromotionGrantByPromotionAsync(Guid promotion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			request.Resource = "promotiongrants/by_promotion/{promotion_id}";			
 			request.AddUrlSegment("promotion_id", promotion_id.ToString());
			// Paging is offset based: skip 20, take 10 asks for results 21 through 30.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// An empty order_by is still sent as a parameter, so the server decides what a blank
			// key means.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);

 			return Sdk.ExecuteAsync<ListResult<PromotionGrant>>(request);			
 		}

		/// <summary>
		/// Create a new Promotion Grant.
		/// </summary>
		/// <param name="promotiongrant">the resource</param>
		/// <returns>the new resource</returns> 		
	   	public Task<ItemResult<PromotionGrant>> CreatePromotionGrantAsync(PromotionGrant promotiongrant)                
 		{			
 			var request = new RestRequestEx(Method.POST);			
 			request.Resource = "promotiongrants";							
 			// The whole object is serialized as JSON, including any fields the server ignores on
 			// create.
 			request.AddJsonBody(promotiongrant);			

 			return Sdk.ExecuteAsync<ItemResult<PromotionGrant>>(request);			
 		}

		/// <summary>
		/// Update a Promotion Grant.
		/// </summary>		
		/// <param name="promotion_grant_id">the unique ID of the resource</param>
		/// <param name="promotiongrant">the resource</param>
		/// <returns>the updated resource</returns> 		
	   	public Task<ItemResult<PromotionGrant>> UpdatePromotionGrantAsync(Guid promotion_grant_id, PromotionGrant promotiongrant)                
 		{			
 			var request = new RestRequestEx(Method.PUT);			
 			request.Resource = "promotiongrants/{promotion_grant_id}";			
 			request.AddUrlSegment("promotion_grant_id", promotion_grant_id.ToString());			
 			// The ID in the path names the target; the body is sent as given and is not checked
 			// against that ID here.
 			request.AddJsonBody(promotiongrant);			

 			return Sdk.ExecuteAsync<ItemResult<PromotionGrant>>(request);			
 		} 

		/// <summary>
		/// Delete a Promotion Grant.
		/// </summary>		
		/// <param name="promotion_grant_id">the unique ID of the resource</param> 		
	   	public Task<ActionResult> DeletePromotionGrantAsync(Guid promotion_grant_id)                
 		{			
 			var request = new RestRequestEx(Method.DELETE);			
 			request.Resource = "promotiongrants/{promotion_grant_id}";			
 			request.AddUrlSegment("promotion_grant_id", promotion_grant_id.ToString());			

 			return Sdk.ExecuteAsync<ActionResult>(request);			
 		}
	}
}
