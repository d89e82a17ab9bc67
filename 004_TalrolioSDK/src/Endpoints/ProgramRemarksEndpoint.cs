/*
 * Reads and changes program remarks. Each method builds a RestRequestEx with a resource template,
 * fills the Guid placeholders by AddUrlSegment, adds paging parameters or a JSON body where
 * needed, and returns the unawaited task from Sdk.ExecuteAsync. The methods share no state, so the
 * order of calls does not matter here.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class ProgramRemarksEndpoint : EndpointBase
    {
        public ProgramRemarksEndpoint(TalrolioSDK api) : base(api)
        {
        }

        /// <summary>
        /// A GET with only the remark id in the path. It returns a single ItemResult rather than a
        /// list.
        /// </summary>
        public Task<ItemResult<ProgramRemark>> GetForEditAsync(Guid program_remark_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "programremarks/for_edit/{program_remark_id}";
            request.AddUrlSegment("program_remark_id", program_remark_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ProgramRemark>>(request);
        }

        /// <summary>
        /// The remark object becomes the JSON body, and the id in the path picks the target. The
        /// two are not compared here.
        /// </summary>
        public Task<ItemResult<ProgramRemark>> UpdateContentAsync(Guid program_remark_id, ProgramRemark programRemark)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "programremarks/{program_remark_id}/update_content";
            request.AddUrlSegment("program_remark_id", program_remark_id.ToString());
            request.AddJsonBody(programRemark);
            return Sdk.ExecuteAsync<ItemResult<ProgramRemark>>(request);
        }

        /// <summary>
        /// Lists remarks for a program. With defaults it sends skip 0, take 10, an empty order_by
        /// and descending false.
        /// </summary>
        public Task<ListResult<ProgramRemark>> GetProgramRemarksAsync(Guid program_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "programremarks/for_program/{program_id}";
            request.AddUrlSegment("program_id", program_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<ProgramRemark>>(request);
        }

        /// <summary>
        /// Both ids fill the path, in program then remark order, and the paging and sort values
        /// follow as parameters.
        /// </summary>
        public Task<ListResult<ProgramRemark>> GetProgramRemarksUntilAsync(Guid program_id, Guid program_remark_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "programremarks/for_specific/{program_id}/{program_remark_id}";
            request.AddUrlSegment("program_id", program_id.ToString());
            request.AddUrlSegment("program_remark_id", program_remark_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<ProgramRemark>>(request);
        }

        /// <summary>
        /// The bool is written into the path through bool.ToString, which gives "True" or "False".
        /// For example, dismiss true yields programremarks/&lt;id&gt;/True. The POST carries no
        /// body.
        /// </summary>
        public Task<ItemResult<ProgramRemark>> DismissRemark(Guid program_remark_id, bool dismiss)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "programremarks/{program_remark_id}/{dismiss}";
            request.AddUrlSegment("program_remark_id", program_remark_id.ToString());
            request.AddUrlSegment("dismiss", dismiss.ToString());
            return Sdk.ExecuteAsync<ItemResult<ProgramRemark>>(request);
        }
    }
}
