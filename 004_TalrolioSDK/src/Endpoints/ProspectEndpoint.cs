using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
	/// <summary>
	/// Calls endpoints for Prospects.
	/// </summary>
	public class ProspectEndpoint : EndpointBase
	{
		/// <summary>
		/// Shares the client instance passed in; this class holds no state of its own.
		/// </summary>
		public ProspectEndpoint(TalrolioSDK api): base(api)
		{

		}

		/// <summary>
		/// Fetch a Prospect by ID.
		/// </summary>
		/// <param name="prospect_id">the unique ID of the resource</param>
		/// <returns>a single resource</returns>
		public Task<ItemResult<Prospect>> GetProspectAsync(Guid prospect_id)				
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			request.Resource = "prospects/{prospect_id}";			
 			request.AddUrlSegment("prospect_id", prospect_id.ToString());			

 			return Sdk.ExecuteAsync<ItemResult<Prospect>>(request);			
 		}

		/// <summary>
		/// Fetch multiple Prospects.
		/// </summary>
		/// <param name="skip">the number of results to start with</param>
		/// <param name="take">the number of results to take</param>
		/// <param name="keyword">a keyword to filter results by</param>
		/// <param name="order_by">the key on the result to order by</param>
		/// <param name="descending">a value indicating to sort descending</param>
		/// <param name="faction_id">the ID of the Faction to fetch for</param>
		/// <returns>A list of resources</returns> 		
	   	public Task<ListResult<Prospect>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null)                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			request.Resource = "prospects";			
			// Find sends the same paging and sort keys as the by-faction call, with faction_id as
			// an optional query filter instead of a path segment.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			// An empty keyword is still sent, so the server has to treat a blank filter as no
			// filter.
			request.AddParameter("keyword", keyword);
			// When faction_id is null, whether the parameter is dropped or sent empty depends on
			// how RestSharp handles a null value, so the server must accept both.
			request.AddParameter("faction_id", faction_id);

 			return Sdk.ExecuteAsync<ListResult<Prospect>>(request);			
 		}

		/// <summary>
		/// Fetch Prospects by Faction.
		/// </summary>		
		/// <param name="faction_id">the ID of the Faction to fetch for</param>
		/// <param name="skip">the number of results to start with</param>
		/// <param name="take">the number of results to take</param>
		/// <param name="order_by">the key on the result to order by</param>
		/// <param name="descending">a value indicating to sort descending</param>
		/// <param name="keyword">a keyword to filter results by</param>
		/// <returns>A list of resources</returns> 		
	   	public Task<ListResult<Prospect>> GetProspectByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			request.Resource = "prospects/by_faction/{faction_id}";			
 			// Here the faction is a required path segment, unlike Find, so Guid.Empty would still
 			// be sent as a real ID.
 			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			// The keyword comes last here but first among Find's filters; callers using positional
			// arguments must follow each signature's order.
			request.AddParameter("keyword", keyword);

 			return Sdk.ExecuteAsync<ListResult<Prospect>>(request);			
 		}

		/// <summary>
		/// Create Prospect.
		/// </summary>
		/// <param name="prospect">the resource</param>
		/// <returns>the new resource</returns> 		
	   	public Task<ItemResult<Prospect>> CreateProspectAsync(Prospect prospect)                
 		{			
 			var request = new RestRequestEx(Method.POST);			
 			request.Resource = "prospects";							
 			request.AddJsonBody(prospect);			

 			return Sdk.ExecuteAsync<ItemResult<Prospect>>(request);			
 		}

		/// <summary>
		/// Update a Prospect.
		/// </summary>		
		/// <param name="prospect_id">the unique ID of the resource</param>
		/// <param name="prospect">the resource</param>
		/// <returns>the updated resource</returns> 		
	   	public Task<ItemResult<Prospect>> UpdateProspectAsync(Guid prospect_id, Prospect prospect)                
 		{			
 			var request = new RestRequestEx(Method.PUT);			
 			request.Resource = "prospects/{prospect_id}";			
 			request.AddUrlSegment("prospect_id", prospect_id.ToString());			
 			// PUT replaces the resource at this path with the serialized body.
 			request.AddJsonBody(prospect);			

 			return Sdk.ExecuteAsync<ItemResult<Prospect>>(request);			
 		} 

		/// <summary>
		/// Delete a Prospect.
		/// </summary>		
		/// <param name="prospect_id">the unique ID of the resource</param> 		
	   	public Task<ActionResult> DeleteProspectAsync(Guid prospect_id)                
 		{			
 			var request = new RestRequestEx(Method.DELETE);			
 			request.Resource = "prospects/{prospect_id}";			
 			request.AddUrlSegment("prospect_id", prospect_id.ToString());			

 			return Sdk.ExecuteAsync<ActionResult>(request);			
 		}
	}
}
