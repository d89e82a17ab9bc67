/*
 * Wraps the "occasionitems" REST resource in the same way as the occasion endpoint: each method
 * builds a new RestSharp request, sets the path, query or JSON body, and returns the Sdk client's
 * ExecuteAsync task. Find sends both optional ids as query parameters. The two by_… methods put
 * one id into the path, and the rest are read, create, update and delete by id. The by_… methods
 * take no status or kind filters.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
namespace Talrolio.SDK.Endpoints
{
    public class OccasionItemEndpoint : EndpointBase
    {
        public OccasionItemEndpoint(TalrolioSDK api) : base(api)
        {
        }
		public Task<ItemResult<OccasionItem>> GetOccasionItemAsync(Guid occasion_item_id)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasionitems/{occasion_item_id}";	
			r.AddUrlSegment("occasion_item_id", occasion_item_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<OccasionItem>>(r);
		}
		/// <summary>
		/// The search takes only two optional id filters: an occasion and a claim occasion
		/// response. Both are added whether set or not.
		/// </summary>
		public Task<ListResult<OccasionItem>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? occasion_id = null, Guid? claim_occasion_response_id = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasionitems";
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("occasion_id", occasion_id);
			r.AddParameter("claim_occasion_response_id", claim_occasion_response_id);
			return Sdk.ExecuteAsync<ListResult<OccasionItem>>(r);
		}
		/// <summary>
		/// Lists the items of one occasion, with occasion_id in the path under by_occasion.
		/// </summary>
		public Task<ListResult<OccasionItem>> GetOccasionItemByOccasionAsync(Guid occasion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasionitems/by_occasion/{occasion_id}";	
			r.AddUrlSegment("occasion_id", occasion_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<OccasionItem>>(r);
		}
		/// <summary>
		/// Lists items by occasion response id under by_occasionresponse; Find names its matching
		/// query filter claim_occasion_response_id.
		/// </summary>
		public Task<ListResult<OccasionItem>> GetOccasionItemByOccasionResponseAsync(Guid occasion_response_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasionitems/by_occasionresponse/{occasion_response_id}";	
			r.AddUrlSegment("occasion_response_id", occasion_response_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<OccasionItem>>(r);
		}


		/// <summary>
		/// POSTs the item as JSON to the collection; the response wraps the single item in
		/// ItemResult.
		/// </summary>
		public Task<ItemResult<OccasionItem>> CreateOccasionItemAsync(OccasionItem occasionitem)
		{
			var r = new RestRequestEx(RestSharp.Method.POST);
			r.Resource = "occasionitems";
			r.AddJsonBody(occasionitem);
			return Sdk.ExecuteAsync<ItemResult<OccasionItem>>(r);
		}
		/// <summary>
		/// The path id comes from the occasion_item_id argument, and occasionitem is sent as the
		/// body.
		/// </summary>
		public Task<ItemResult<OccasionItem>> UpdateOccasionItemAsync(Guid occasion_item_id, OccasionItem occasionitem)
		{
			var r = new RestRequestEx(RestSharp.Method.PUT);
			r.Resource = "occasionitems/{occasion_item_id}";
			r.AddUrlSegment("occasion_item_id", occasion_item_id.ToString());
			r.AddJsonBody(occasionitem);
			return Sdk.ExecuteAsync<ItemResult<OccasionItem>>(r);
		}
		/// <summary>
		/// Deletes by path id; the reply is read as ActionResult.
		/// </summary>
		public Task<ActionResult> DeleteOccasionItemAsync(Guid occasion_item_id)
		{
			var r = new RestRequestEx(RestSharp.Method.DELETE);
			r.Resource = "occasionitems/{occasion_item_id}";	
			r.AddUrlSegment("occasion_item_id", occasion_item_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(r);		
		 } 
    }
}
