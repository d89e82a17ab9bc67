/*
 * Wraps the remote "programresponses" resource in typed calls. Each method creates a RestRequestEx
 * for one verb and resource template, fills the named placeholders and any query values, and
 * returns Sdk.ExecuteAsync's task without awaiting it. The class holds no state beyond its base,
 * so the methods may be called in any order. Listings are offered by program, by account and by
 * principal.
 */
namespace Talrolio.SDK.Endpoints
{
    using System;
    using System.Threading.Tasks;
    using RestSharp;
    using Talrolio.SDK.Models;

    
        public class ProgramResponseEndpoint : EndpointBase 
        {
                public ProgramResponseEndpoint(TalrolioSDK api) : base(api) { }
                
                /// <summary>
                /// Both the program id and the response id are placed in the path. For example, ids
                /// P and R give "programresponses/P/R".
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProgramResponse>> GetProgramResponseAsync(Guid program_id, Guid program_response_id)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programresponses/{program_id}/{program_response_id}";
                    // Placeholders are replaced by name when the URL is built, so the call order
                    // of these AddUrlSegment lines is free.
                    request.AddUrlSegment("program_response_id", program_response_id.ToString());
                    request.AddUrlSegment("program_id", program_id.ToString());
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProgramResponse>>(request);
                }
                
                /// <summary>
                /// Paging and sorting go out as query values exactly as passed. Calling with only a
                /// program id sends skip=0, take=10, an empty order_by and descending false.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.ProgramResponse>> GetProgramResponseByProgramAsync(Guid program_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programresponses/by_program/{program_id}";
                    request.AddUrlSegment("program_id", program_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.ProgramResponse>>(request);
                }
                
                /// <summary>
                /// Same query values as the program listing; only the path key changes, to the
                /// account id.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.ProgramResponse>> GetProgramResponseByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programresponses/by_account/{account_id}";
                    request.AddUrlSegment("account_id", account_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.ProgramResponse>>(request);
                }
                
                /// <summary>
                /// Filters by the principal id in the path. The paging and sorting handling matches
                /// the other listings.
                /// </summary>
                public Task<ListResult<Talrolio.SDK.Models.ProgramResponse>> GetProgramResponseByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
                {
                    var request = new RestRequestEx(Method.GET);
                    request.Resource = "programresponses/by_principal/{principal_id}";
                    request.AddUrlSegment("principal_id", principal_id.ToString());
                    request.AddParameter("skip", skip);
                    request.AddParameter("take", take);
                    request.AddParameter("order_by", order_by);
                    request.AddParameter("descending", descending);
                    return Sdk.ExecuteAsync<ListResult<Talrolio.SDK.Models.ProgramResponse>>(request);
                }
                
                /// <summary>
                /// Posts the response object as the JSON body to the bare collection path, with no
                /// id in the URL.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProgramResponse>> CreateProgramResponseAsync(Talrolio.SDK.Models.ProgramResponse programresponse)
                {
                    var request = new RestRequestEx(Method.POST);
                    request.Resource = "programresponses";
                    request.AddJsonBody(programresponse);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProgramResponse>>(request);
                }
                
                /// <summary>
                /// Identifies the response by its own id only, not by the program id that
                /// GetProgramResponseAsync also requires.
                /// </summary>
                public Task<ItemResult<Talrolio.SDK.Models.ProgramResponse>> UpdateProgramResponseAsync(Guid program_response_id, Talrolio.SDK.Models.ProgramResponse programresponse)
                {
                    var request = new RestRequestEx(Method.PUT);
                    request.Resource = "programresponses/{program_response_id}";
                    request.AddUrlSegment("program_response_id", program_response_id.ToString());
                    request.AddJsonBody(programresponse);
                    return Sdk.ExecuteAsync<ItemResult<Talrolio.SDK.Models.ProgramResponse>>(request);
                }
                
                /// <summary>
                /// Same path as Update, told apart only by the DELETE verb. The result is typed as
                /// ActionResult.
                /// </summary>
                public Task<ActionResult> DeleteProgramResponseAsync(Guid program_response_id)
                {
                    var request = new RestRequestEx(Method.DELETE);
                    request.Resource = "programresponses/{program_response_id}";
                    request.AddUrlSegment("program_response_id", program_response_id.ToString());
                    return Sdk.ExecuteAsync<ActionResult>(request);
                }
    }
}
