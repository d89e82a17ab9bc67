/*
 * Wraps the remote "programremarkreplys" resource. Each method builds one RestRequestEx, fills
 * placeholders and query values, and returns the task from Sdk.ExecuteAsync. No fields are kept,
 * so calls are independent of one another. Reads nest a reply under its program and remark ids,
 * while writes address it by its own id.
 */
namespace Talrolio.SDK.Endpoints
{
    using System;
    using System.Threading.Tasks;
    using RestSharp;
    using Talrolio.SDK.Models;

    
        public class ProgramRemarkReplyEndpoint : EndpointBase 
        {
                public ProgramRemarkReplyEndpoint(TalrolioSDK api) : base(api) { }
                
                /// <summary>
                /// Three ids are needed because the path nests the reply. For example, ids A, B and
                /// C give "programremarkreplys/A/B/C".
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProgramRemarkReply>> GetProgramRemarkReplyAsync(Guid program_id_ref, Guid program_remark_id, Guid program_remark_reply_id)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programremarkreplys/{program_id_ref}/{program_remark_id}/{program_remark_reply_id}";
                    // Segments are matched to placeholders by name, so adding them in reverse
                    // order here does not change the URL.
                    request.AddUrlSegment("program_remark_reply_id", program_remark_reply_id.ToString());
                    request.AddUrlSegment("program_remark_id", program_remark_id.ToString());
                    request.AddUrlSegment("program_id_ref", program_id_ref.ToString());
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProgramRemarkReply>>(request);
                }
                
                /// <summary>
                /// Lists the replies found under one remark id. The skip, take, order_by and
                /// descending values are sent unchanged as query values; the defaults send skip=0
                /// and take=10.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.ProgramRemarkReply>> GetProgramRemarkReplyByProgramRemarkAsync(Guid program_remark_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programremarkreplys/by_programremark/{program_remark_id}";
                    request.AddUrlSegment("program_remark_id", program_remark_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.ProgramRemarkReply>>(request);
                }
                
                /// <summary>
                /// Same paging and sorting parameters as the remark listing, with the account id
                /// placed in the path instead.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.ProgramRemarkReply>> GetProgramRemarkReplyByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programremarkreplys/by_account/{account_id}";
                    request.AddUrlSegment("account_id", account_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.ProgramRemarkReply>>(request);
                }
                
                /// <summary>
                /// The reply object becomes the JSON body, and no id goes into the path.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProgramRemarkReply>> CreateProgramRemarkReplyAsync(Talrolio.SDK.Models.ProgramRemarkReply programremarkreply)
                {
                    var request = new RestRequestEx(Method.POST);
                    request.Resource = "programremarkreplys";
                    request.AddJsonBody(programremarkreply);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProgramRemarkReply>>(request);
                }
                
                /// <summary>
                /// Update and Delete need only the reply id, unlike GetProgramRemarkReplyAsync,
                /// which requires all three ids in its path.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProgramRemarkReply>> UpdateProgramRemarkReplyAsync(Guid program_remark_reply_id, Talrolio.SDK.Models.ProgramRemarkReply programremarkreply)
                {
                    var request = new RestRequestEx(Method.PUT);
                    request.Resource = "programremarkreplys/{program_remark_reply_id}";
                    request.AddUrlSegment("program_remark_reply_id", program_remark_reply_id.ToString());
                    request.AddJsonBody(programremarkreply);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProgramRemarkReply>>(request);
                }
                
                /// <summary>
                /// Shares Update's path and differs only by the DELETE verb. The outcome is typed
                /// as ActionResult.
                /// </summary>
                public Task<ActionResult> DeleteProgramRemarkReplyAsync(Guid program_remark_reply_id)
                {
                    var request = new RestRequestEx(Method.DELETE);
                    request.Resource = "programremarkreplys/{program_remark_reply_id}";
                    request.AddUrlSegment("program_remark_reply_id", program_remark_reply_id.ToString());
                    return Sdk.ExecuteAsync<ActionResult>(request);
                }
    }
}
