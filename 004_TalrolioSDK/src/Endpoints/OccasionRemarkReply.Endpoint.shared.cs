/*
 * Wraps the REST routes under occasionremarkreplys as typed async calls: one fetch by id, two
 * paged lists keyed by remark or by account, and create, update and delete. Every method builds a
 * fresh RestRequestEx and sets a relative Resource containing {name} placeholders. It fills those
 * placeholders from Guid arguments, adds query parameters or a JSON body, and returns the Task
 * from Sdk.ExecuteAsync without awaiting it. The class declares no fields, so calls share nothing
 * beyond the TalrolioSDK instance given to the constructor and can be made in any order.
 */
#pragma exclude_file
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	public class OccasionRemarkReplyEndpoint : EndpointBase
	{
		/// <summary>
		/// The TalrolioSDK instance goes straight to EndpointBase and nothing else is set up, so
		/// the endpoint can be used as soon as it is constructed.
		/// </summary>
		public OccasionRemarkReplyEndpoint(TalrolioSDK api)
			: base(api) { }

		////        curl
		////        -X GET \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        https://...../occasionremarkreplys/{occasion_remark_reply_id}
		public Task<ItemResult<OccasionRemarkReply>> GetOccasionRemarkReplyAsync(System.Guid occasion_remark_reply_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "occasionremarkreplys/{occasion_remark_reply_id}";
			// RestSharp's AddUrlSegment replaces the {occasion_remark_reply_id} placeholder by
			// name. Guid.ToString() gives the hyphenated 36-character form. The value is not
			// checked before the request is sent.
			request.AddUrlSegment("occasion_remark_reply_id", occasion_remark_reply_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<OccasionRemarkReply>>(request);
		}

		////        curl
		////        -X GET \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        -G \
		////        --data-urlencode "skip={skip}" \
		////        --data-urlencode "take={take}" \
		////        --data-urlencode "descending={descending}" \
		////        https://...../occasionremarkreplys/by_occasionremark/{occasion_remark_id}
		public Task<ListResult<OccasionRemarkReply>> GetOccasionRemarkReplyByOccasionRemarkAsync(System.Guid occasion_remark_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "occasionremarkreplys/by_occasionremark/{occasion_remark_id}";
			request.AddUrlSegment("occasion_remark_id", occasion_remark_id.ToString());
			// skip and take pass through unchanged with no range check. With the defaults the
			// query carries skip=0 and take=10.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// order_by is added on every call, even at its empty default, so the query always
			// carries it next to skip, take and descending.
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<OccasionRemarkReply>>(request);
		}

		////        curl
		////        -X GET \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        -G \
		////        --data-urlencode "skip={skip}" \
		////        --data-urlencode "take={take}" \
		////        --data-urlencode "descending={descending}" \
		////        https://...../occasionremarkreplys/by_account/{account_id}
		public Task<ListResult<OccasionRemarkReply>> GetOccasionRemarkReplyByAccountAsync(System.Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "occasionremarkreplys/by_account/{account_id}";
			request.AddUrlSegment("account_id", account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<OccasionRemarkReply>>(request);
		}

		////        curl
		////        -X POST \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        -d '{
		////			"account_id":"GUID",
		////			"occasion_remark_reply_id":"GUID",
		////			"occasion_remark_id":"GUID",
		////			"remark":"string"}' \
		////        https://...../occasionremarkreplys
		public Task<ItemResult<OccasionRemarkReply>> CreateOccasionRemarkReplyAsync(OccasionRemarkReply occasionremarkreply)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "occasionremarkreplys";
			// The whole model becomes the JSON body. The POST path has no id segment, so any id
			// the object holds travels only inside the body.
			request.AddJsonBody(occasionremarkreply);
			return Sdk.ExecuteAsync<ItemResult<OccasionRemarkReply>>(request);
		}

		////        curl
		////        -X PUT \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        -d '{
		////			"account_id":"GUID",
		////			"occasion_remark_reply_id":"GUID",
		////			"occasion_remark_id":"GUID",
		////			"remark":"string"}' \
		////        https://...../occasionremarkreplys/{occasion_remark_reply_id}
		public Task<ItemResult<OccasionRemarkReply>> UpdateOccasionRemarkReplyAsync(System.Guid occasion_remark_reply_id, OccasionRemarkReply occasionremarkreply)
		{
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "occasionremarkreplys/{occasion_remark_reply_id}";
			request.AddUrlSegment("occasion_remark_reply_id", occasion_remark_reply_id.ToString());
			// The path id and the body model are set independently, and this method does not
			// compare the path id with the id inside the model.
			request.AddJsonBody(occasionremarkreply);
			return Sdk.ExecuteAsync<ItemResult<OccasionRemarkReply>>(request);
		}

		////        curl
		////        -X DELETE \
		////        -H 'Content-Type: application/json' \
		////        -H "Authorization: $BEARER" \
		////        https://...../occasionremarkreplys/{occasion_remark_reply_id}
		public Task<ActionResult> DeleteOccasionRemarkReplyAsync(System.Guid occasion_remark_reply_id)
		{
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "occasionremarkreplys/{occasion_remark_reply_id}";
			request.AddUrlSegment("occasion_remark_reply_id", occasion_remark_reply_id.ToString());
			// Deletion yields a plain ActionResult rather than an ItemResult, so no model comes
			// back to the caller.
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}

}
