/*
 * Reads program discussion data. One method lists the remarks under a discussion and the other
 * lists discussions for a faction. Both fill a Guid into the resource path, attach paging and
 * sorting values as request parameters, and return the unawaited task from Sdk.ExecuteAsync; no
 * state is shared between them.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
    public class ProgramDiscussionsEndpoint : EndpointBase
    {
        public ProgramDiscussionsEndpoint(TalrolioSDK api) : base(api)
        {
        }
        /// <summary>
        /// The discussion id fills the path, and open and mine are sent with the paging and sort
        /// values, so every call carries all six parameters. mine comes last and defaults to false,
        /// so a call passing only the id and open sends mine false.
        /// </summary>
        public Task<ListResult<ProgramRemark>> GetProgramRemarksAsync(Guid program_discussion_id, bool open, int skip = 0, int take = 10, string order_by = "", bool descending = false, bool mine = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "programdiscussions/{program_discussion_id}/remarks/all";
            request.AddUrlSegment("program_discussion_id", program_discussion_id.ToString());
            request.AddParameter("open", open);
            request.AddParameter("mine", mine);
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<ProgramRemark>>(request);
        }
        /// <summary>
        /// The same paging defaults as the remarks listing apply: skip 0, take 10, an empty
        /// order_by and descending false. Here the path is keyed by faction rather than by
        /// discussion.
        /// </summary>
        public Task<ListResult<ProgramDiscussion>> GetForAccountAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "programdiscussions/for_account/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<ProgramDiscussion>>(request);
        }
    }
}
