using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Endpoints
{
	/// <summary>
	/// Calls endpoints for Remark Replies.
	/// </summary>
	public class RemarkReplyEndpoint : EndpointBase
	{
		public RemarkReplyEndpoint(TalrolioSDK api): base(api)
		{

		}

		/// <summary>
		/// Fetch a Remark Reply by ID.
		/// </summary>
		/// <param name="bulletin_id_ref">the unique ID of a referenced Bulletin</param>
		/// <param name="remark_id">the unique ID of the associated Remark</param>
		/// <param name="remark_reply_id">the unique ID of the resource</param>
		/// <returns>a single resource</returns>
		public Task<ItemResult<RemarkReply>> GetRemarkReplyAsync(Guid bulletin_id_ref, Guid remark_id, Guid remark_reply_id)				
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			// The path segment is spelled "remarkreplys" on every call; it must stay as is to
 			// match the server route.
 			request.Resource = "remarkreplys/{bulletin_id_ref}/{remark_id}/{remark_reply_id}";			
 			// Getting a reply needs three IDs: the bulletin, the remark, and the reply, in that
 			// path order.
 			request.AddUrlSegment("remark_reply_id", remark_reply_id.ToString());			
 			request.AddUrlSegment("remark_id", remark_id.ToString());			
 			request.AddUrlSegment("bulletin_id_ref", bulletin_id_ref.ToString());			

 			return Sdk.ExecuteAsync<ItemResult<RemarkReply>>(request);			
 		}

		/// <summary>
		/// Fetch multiple Remark Replies by Remark.
		/// </summary>		
		/// <param name="remark_id">the ID of the associated Remark</param>
		/// <param name="skip">the number of results to start with</param>
		/// <param name="take">the number of results to take</param>
		/// <param name="order_by">the key on the result to order by</param>
		/// <param name="descending">a value indicating to sort descending</param>
		/// <returns>A list of resources</returns> 		
	   	public Task<ListResult<RemarkReply>> GetRemarkReplyByRemarkAsync(Guid remark_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			request.Resource = "remarkreplys/by_remark/{remark_id}";			
 			// Lists replies under one remark, ten at a time by default, starting at skip.
 			request.AddUrlSegment("remark_id", remark_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);

 			return Sdk.ExecuteAsync<ListResult<RemarkReply>>(request);			
 		}

		/// <summary>
		/// Fetch Remark Replies by Account.
		/// </summary>		
		/// <param name="account_id">the ID of the Account</param>
		/// <param name="skip">the number of results to start with</param>
		/// <param name="take">the number of results to take</param>
		/// <param name="order_by">the key on the result to order by</param>
		/// <param name="descending">a value indicating to sort descending</param>
		/// <returns>A list of resources</returns> 		
	   	public Task<ListResult<RemarkReply>> GetRemarkReplyByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)                
 		{			
 			var request = new RestRequestEx(Method.GET);			
 			request.Resource = "remarkreplys/by_account/{account_id}";			
 			// Lists replies written by one account, with the same paging and sort keys as the
 			// by-remark call.
 			request.AddUrlSegment("account_id", account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);

 			return Sdk.ExecuteAsync<ListResult<RemarkReply>>(request);			
 		}

		/// <summary>
		/// Create a new Remark Reply.
		/// </summary>
		/// <param name="remarkreply">the resource</param>
		/// <returns>the new resource</returns> 		
	   	public Task<ItemResult<RemarkReply>> CreateRemarkReplyAsync(RemarkReply remarkreply)                
 		{			
 			var request = new RestRequestEx(Method.POST);			
 			request.Resource = "remarkreplys";							
 			// Create has no path IDs, so the remark link has to travel inside the body.
 			request.AddJsonBody(remarkreply);			

 			return Sdk.ExecuteAsync<ItemResult<RemarkReply>>(request);			
 		}

		/// <summary>
		/// Update a Remark Reply.
		/// </summary>		
		/// <param name="remark_reply_id">the unique ID of the resource</param>
		/// <param name="remarkreply">the resource</param>
		/// <returns>the updated resource</returns> 		
	   	public Task<ItemResult<RemarkReply>> UpdateRemarkReplyAsync(Guid remark_reply_id, RemarkReply remarkreply)                
 		{			
 			var request = new RestRequestEx(Method.PUT);			
 			// Update and delete need only the reply ID, although get needs all three IDs.
 			request.Resource = "remarkreplys/{remark_reply_id}";			
 			request.AddUrlSegment("remark_reply_id", remark_reply_id.ToString());			
 			request.AddJsonBody(remarkreply);			

 			return Sdk.ExecuteAsync<ItemResult<RemarkReply>>(request);			
 		} 

		/// <summary>
		/// Delete a Remark Reply.
		/// </summary>		
		/// <param name="remark_reply_id">the unique ID of the resource</param> 		
	   	public Task<ActionResult> DeleteRemarkReplyAsync(Guid remark_reply_id)                
 		{			
 			var request = new RestRequestEx(Method.DELETE);			
 			request.Resource = "remarkreplys/{remark_reply_id}";			
 			// Delete returns only the ActionResult status.
 			request.AddUrlSegment("remark_reply_id", remark_reply_id.ToString());			

 			return Sdk.ExecuteAsync<ActionResult>(request);			
 		}
	}
}
