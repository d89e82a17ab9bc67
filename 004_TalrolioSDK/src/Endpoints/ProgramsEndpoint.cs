/*
 * Wraps the service's program routes as typed calls. Most methods build one RestRequestEx, fill
 * its path placeholders, add query values or a JSON body, and return the task from the inherited
 * Sdk. The two Download methods instead return raw bytes through Sdk.DownloadAsync. The two
 * Generate methods send nothing and only assemble an export address string from Sdk.BaseUrl.
 * Remark and remark-reply edits live here too, under their own programremarks and
 * programremarkreplys routes.
 */
using System;
using RestSharp;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Endpoints
{
	public class ProgramsEndpoint : EndpointBase
	{
		public ProgramsEndpoint(TalrolioSDK api)
			: base(api)
		{
		}

        public Task<ItemResult<Program>> GetProgramManagerAsync(System.Guid program_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "programs/{program_id}/manager";
			request.AddUrlSegment("program_id", program_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Program>>(request);
		}

        /// <summary>
        /// Returns a Task although the name lacks Async; only paging values are sent, with skip=0
        /// and take=10 by default.
        /// </summary>
        public Task<ListResult<Program>> GetProgramsForFactionAccount(System.Guid faction_id, System.Int32 skip = 0, System.Int32 take = 10)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "programs/for_account_faction/{faction_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
		}

        /// <summary>
        /// A POST with no body; the copy is made by the service, and the returned ItemResult
        /// carries the resulting Program.
        /// </summary>
        public Task<ItemResult<Program>> CopyProgramAsync(System.Guid program_id)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "programs/{program_id}/copy";
			request.AddUrlSegment("program_id", program_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Program>>(request);
		}

        /// <summary>
        /// Sends the UploadedFile as a JSON body, not a multipart file part; the signature takes
        /// input before program_id, while the path puts program_id after faction_id.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddPhotoForProgramAsync(System.Guid faction_id, UploadedFile input, System.Guid program_id)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "programs/photo/{faction_id}/{program_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddUrlSegment("program_id", program_id.ToString());
			request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
		}

        /// <summary>
        /// Mirrors the photo upload under programs/video, with the same body and result types.
        /// </summary>
        public Task<ItemResult<FactionAsset>> AddVideoForProgramAsync(System.Guid faction_id, UploadedFile input, System.Guid program_id)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "programs/video/{faction_id}/{program_id}";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddUrlSegment("program_id", program_id.ToString());
			request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<FactionAsset>>(request);
		}

        /// <summary>
        /// enabled is a nullable bool added as a query value like the others, so callers can leave
        /// it null; draft is required and always sent.
        /// </summary>
        public Task<ListResult<Program>> FindProgramManagerAsync(System.Guid faction_id, System.Boolean draft, System.Int32 skip = 0, System.Int32 take = 10, System.String keyword = "", System.String order_by = "", System.Boolean descending = false, System.Boolean? enabled = null)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "programs/by_faction/{faction_id}/manager";
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("keyword", keyword);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("draft", draft);
			request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
		}

        public Task<ItemResult<Program>> UpdateExecutionInfoAsync(System.Guid program_id, Program program)
		{
			// The only PUT in this class: the whole Program goes as the JSON body, while
			// program_id in the path names the target.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "programs/{program_id}/executioninfo";
			request.AddUrlSegment("program_id", program_id.ToString());
			request.AddJsonBody(program);
            return Sdk.ExecuteAsync<ItemResult<Program>>(request);
		}

        /// <summary>
        /// Both ids go into the path and no body is sent; the result is only an ActionResult.
        /// </summary>
        public Task<ActionResult> AcceptProgramAsync(System.Guid program_id, System.Guid principal_id)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "programs/{program_id}/accept/{principal_id}";
			request.AddUrlSegment("program_id", program_id.ToString());
			request.AddUrlSegment("principal_id", principal_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
		}

        /// <summary>
        /// The id in the path and the ProgramRemark in the body are passed separately, and nothing
        /// here checks that they agree.
        /// </summary>
        public Task<ItemResult<ProgramRemark>> UpdateProgramRemarkTextAsync(System.Guid program_remark_id, ProgramRemark remark)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "programremarks/{program_remark_id}/update_body";
			request.AddUrlSegment("program_remark_id", program_remark_id.ToString());
			request.AddJsonBody(remark);
            return Sdk.ExecuteAsync<ItemResult<ProgramRemark>>(request);
		}

        /// <summary>
        /// Same pattern as the remark edit, against the programremarkreplys route with a
        /// ProgramRemarkReply body.
        /// </summary>
        public Task<ItemResult<ProgramRemarkReply>> UpdateProgramRemarkReplyTextAsync(System.Guid program_remark_reply_id, ProgramRemarkReply remark)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "programremarkreplys/{program_remark_reply_id}/update_body";
			request.AddUrlSegment("program_remark_reply_id", program_remark_reply_id.ToString());
			request.AddJsonBody(remark);
            return Sdk.ExecuteAsync<ItemResult<ProgramRemarkReply>>(request);
		}

		/// <summary>
		/// Returns the response as a byte array through DownloadAsync rather than a typed result;
		/// the download flag is sent as a query value.
		/// </summary>
		public Task<byte[]> DownloadExcel(System.Guid program_id, bool download)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "programs/{program_id}/export_excel";
			request.AddUrlSegment("program_id", program_id.ToString());
			request.AddParameter("download", download);
			return Sdk.DownloadAsync(request);
		}

		/// <summary>
		/// Identical to DownloadExcel except for the export_pdf route.
		/// </summary>
		public Task<byte[]> DownloadPdf(System.Guid program_id, bool download)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "programs/{program_id}/export_pdf";
			request.AddUrlSegment("program_id", program_id.ToString());
			request.AddParameter("download", download);
			return Sdk.DownloadAsync(request);
		}

        /// <summary>
        /// Sends no request and only concatenates strings, so a program id g gives Sdk.BaseUrl
        /// followed by /programs/g/export_excel. Unlike DownloadExcel, it adds no download query
        /// value.
        /// </summary>
        public string GenerateExportExcel(System.Guid program_id)
		{
			var url = "/programs/" + program_id.ToString() + "/export_excel";
			return Sdk.BaseUrl + url;
		}

        /// <summary>
        /// PDF counterpart of GenerateExportExcel, built the same way with the export_pdf suffix.
        /// </summary>
        public string GenerateExportPdf(System.Guid program_id)
		{
			var url = "/programs/" + program_id.ToString() + "/export_pdf";
			return Sdk.BaseUrl + url;
		}
	}
}
