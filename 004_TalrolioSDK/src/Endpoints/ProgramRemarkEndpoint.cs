/*
 * Wraps the remote "programremarks" resource in typed calls. Each method builds one RestRequestEx
 * with an HTTP verb and a resource template, fills the template's placeholders and any query
 * values, then hands the request to Sdk.ExecuteAsync. The class keeps no state of its own, so the
 * methods can be called in any order and each call makes one independent request. Single lookups
 * and writes are typed as ItemResult, listings as ListResult, and deletion as ActionResult.
 */
namespace Talrolio.SDK.Endpoints
{
    using System;
    using System.Threading.Tasks;
    using RestSharp;
    using Talrolio.SDK.Models;

    
        public class ProgramRemarkEndpoint : EndpointBase 
        {
                public ProgramRemarkEndpoint(TalrolioSDK api) : base(api) { }
                
                /// <summary>
                /// Both ids are needed because both sit in the path. For example, ids P and R give
                /// "programremarks/P/R", with each Guid written by ToString in its default
                /// hyphenated form.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProgramRemark>> GetProgramRemarkAsync(Guid program_id, Guid program_remark_id)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programremarks/{program_id}/{program_remark_id}";
                    // RestSharp fills placeholders by name when it builds the URL. The order of
                    // these two AddUrlSegment calls therefore does not matter, as long as each
                    // name matches its braces in Resource.
                    request.AddUrlSegment("program_remark_id", program_remark_id.ToString());
                    request.AddUrlSegment("program_id", program_id.ToString());
                    // The task is returned without await, so this method adds no async state
                    // machine of its own, and the caller sees the outcome only by awaiting the
                    // returned task.
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProgramRemark>>(request);
                }
                
                /// <summary>
                /// On a GET these paging and sorting values are sent as query values, unchanged.
                /// With the defaults the query carries skip=0 and take=10; passing skip 20 and take
                /// 10 sends skip=20 and take=10.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.ProgramRemark>> GetProgramRemarkByProgramAsync(Guid program_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programremarks/by_program/{program_id}";
                    request.AddUrlSegment("program_id", program_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    // order_by is added on every call, even when it is left at its empty-string
                    // default.
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.ProgramRemark>>(request);
                }
                
                public Task<ListResult<Talrolio.SDK.Models.ProgramRemark>> GetProgramRemarkByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programremarks/by_account/{account_id}";
                    request.AddUrlSegment("account_id", account_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.ProgramRemark>>(request);
                }
                
                /// <summary>
                /// Uses the same paging and sorting parameters as the other listings. Here the
                /// discussion id fills the path.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.ProgramRemark>> GetProgramRemarkByDiscussionAsync(Guid program_discussion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programremarks/by_discussion/{program_discussion_id}";
                    request.AddUrlSegment("program_discussion_id", program_discussion_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.ProgramRemark>>(request);
                }
                
                public Task<ItemResult<Talrolio.SDK.Models.ProgramRemark>> CreateProgramRemarkAsync(Talrolio.SDK.Models.ProgramRemark programremark)
                {
                    var request = new RestRequestEx(Method.POST);
                    request.Resource = "programremarks";
                    // The remark object is serialized as the JSON body. Unlike Update, no id is
                    // placed in the path.
                    request.AddJsonBody(programremark);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProgramRemark>>(request);
                }
                
                /// <summary>
                /// Addresses the remark by its own id alone, whereas GetProgramRemarkAsync also
                /// puts the program id in the path. The id and the body object are passed
                /// separately.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProgramRemark>> UpdateProgramRemarkAsync(Guid program_remark_id, Talrolio.SDK.Models.ProgramRemark programremark)
                {
                    var request = new RestRequestEx(Method.PUT);
                    request.Resource = "programremarks/{program_remark_id}";
                    request.AddUrlSegment("program_remark_id", program_remark_id.ToString());
                    request.AddJsonBody(programremark);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProgramRemark>>(request);
                }
                
                /// <summary>
                /// Uses the same path as Update and differs from it only by the DELETE verb. The
                /// result is typed as ActionResult, not ItemResult.
                /// </summary>
                public Task<ActionResult> DeleteProgramRemarkAsync(Guid program_remark_id)
                {
                    var request = new RestRequestEx(Method.DELETE);
                    request.Resource = "programremarks/{program_remark_id}";
                    request.AddUrlSegment("program_remark_id", program_remark_id.ToString());
                    return Sdk.ExecuteAsync<ActionResult>(request);
                }
    }
}
