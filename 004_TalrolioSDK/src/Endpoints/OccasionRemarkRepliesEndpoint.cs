/*
 * Reads and edits single occasion remark replies. GetForEditAsync fetches one by id from a
 * for_edit route, and UpdateContentAsync posts a body to that id's update_content sub-route. Both
 * deserialize into ItemResult<OccasionRemarkReply>.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	public class OccasionRemarkRepliesEndpoint : EndpointBase
	{
		public OccasionRemarkRepliesEndpoint(TalrolioSDK api) : base(api)
		{
		}

		public Task<ItemResult<OccasionRemarkReply>> GetForEditAsync(Guid occasion_remark_reply_id)
		{
			var request = new RestRequestEx(Method.GET);

			request.Resource = "occasionremarkreplys/for_edit/{occasion_remark_reply_id}";
			request.AddUrlSegment("occasion_remark_reply_id", occasion_remark_reply_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<OccasionRemarkReply>>(request);
		}



		public Task<ItemResult<OccasionRemarkReply>> UpdateContentAsync(Guid occasion_remark_reply_id, OccasionRemarkReply occasionRemarkReply)
		{
			// Uses POST to an update_content action path, not PUT on the item path as the map data
			// and occasion pattern updates do.
			var request = new RestRequestEx(Method.POST);

			request.Resource = "occasionremarkreplys/{occasion_remark_reply_id}/update_content";
			request.AddUrlSegment("occasion_remark_reply_id", occasion_remark_reply_id.ToString());
			request.AddJsonBody(occasionRemarkReply);
			return Sdk.ExecuteAsync<ItemResult<OccasionRemarkReply>>(request);
		}

	}
}
