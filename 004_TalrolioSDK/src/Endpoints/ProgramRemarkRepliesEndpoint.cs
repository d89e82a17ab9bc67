/*
 * Same shape as the occasion remark reply endpoint but on the programremarkreplys routes.
 * GetForEditAsync reads one reply by id, and UpdateContentAsync posts new content for it; both
 * return ItemResult<ProgramRemarkReply>.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;

namespace Talrolio.SDK.Endpoints
{
	public class ProgramRemarkRepliesEndpoint : EndpointBase
	{
		public ProgramRemarkRepliesEndpoint(TalrolioSDK api) : base(api)
		{
		}

		public Task<ItemResult<ProgramRemarkReply>> GetForEditAsync(Guid program_remark_reply_id)
		{
			var request = new RestRequestEx(Method.GET);

			request.Resource = "programremarkreplys/for_edit/{program_remark_reply_id}";
			request.AddUrlSegment("program_remark_reply_id", program_remark_reply_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<ProgramRemarkReply>>(request);
		}



		public Task<ItemResult<ProgramRemarkReply>> UpdateContentAsync(Guid program_remark_reply_id, ProgramRemarkReply programRemarkReply)
		{
			var request = new RestRequestEx(Method.POST);

			// The id travels only in the URL; the ProgramRemarkReply body is serialized as given
			// and sent by POST.
			request.Resource = "programremarkreplys/{program_remark_reply_id}/update_content";
			request.AddUrlSegment("program_remark_reply_id", program_remark_reply_id.ToString());
			request.AddJsonBody(programRemarkReply);
			return Sdk.ExecuteAsync<ItemResult<ProgramRemarkReply>>(request);
		}

	}
}
