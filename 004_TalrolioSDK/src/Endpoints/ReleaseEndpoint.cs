using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
	/// <summary>
	/// Calls endpoints for Releases.
	/// </summary>
	public class ReleaseEndpoint : EndpointBase
	{
		/// <summary>
		/// Releases have no list call in this class, only single-item operations.
		/// </summary>
		public ReleaseEndpoint(TalrolioSDK api): base(api)
		{

		}

		/// <summary>
		/// Fetch a Release by ID.
		/// </summary>
		/// <param name="release_id">the unique ID of the resource</param>
		/// <returns>a single resource</returns>
		public Task<ItemResult<Release>> GetReleaseAsync(Guid release_id)				
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			request.Resource = "releases/{release_id}";			
 			// Guid.ToString() gives the hyphenated 36-character form, which is safe inside a path
 			// segment.
 			request.AddUrlSegment("release_id", release_id.ToString());			

 			return Sdk.ExecuteAsync<ItemResult<Release>>(request);			
 		}

		/// <summary>
		/// Create a new Release.
		/// </summary>
		/// <param name="release">the resource</param>
		/// <returns>the new resource</returns> 		
	   	public Task<ItemResult<Release>> CreateReleaseAsync(Release release)                
 		{			
 			var request = new RestRequestEx(Method.POST);			
 			request.Resource = "releases";							
 			request.AddJsonBody(release);			

 			return Sdk.ExecuteAsync<ItemResult<Release>>(request);			
 		}

		/// <summary>
		/// Update an existing Release.
		/// </summary>		
		/// <param name="release_id">the unique ID of the resource</param>
		/// <param name="release">the resource</param>
		/// <returns>the updated resource</returns> 		
	   	public Task<ItemResult<Release>> UpdateReleaseAsync(Guid release_id, Release release)                
 		{			
 			var request = new RestRequestEx(Method.PUT);			
 			request.Resource = "releases/{release_id}";			
 			request.AddUrlSegment("release_id", release_id.ToString());			
 			// The path ID and the body are sent independently, so both must refer to the same
 			// release.
 			request.AddJsonBody(release);			

 			return Sdk.ExecuteAsync<ItemResult<Release>>(request);			
 		} 

		/// <summary>
		/// Delete a Release.
		/// </summary>		
		/// <param name="release_id">the unique ID of the resource</param> 		
	   	public Task<ActionResult> DeleteReleaseAsync(Guid release_id)                
 		{			
 			var request = new RestRequestEx(Method.DELETE);			
 			request.Resource = "releases/{release_id}";			
 			request.AddUrlSegment("release_id", release_id.ToString());			

 			// Delete returns only an ActionResult, with no item to read back.
 			return Sdk.ExecuteAsync<ActionResult>(request);			
 		}
	}
}
