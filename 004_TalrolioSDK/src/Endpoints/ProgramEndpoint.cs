/*
 * Wraps the program routes: get by id, a general Find with many optional filters, ten by-X
 * listings, and create, update and delete. Each method builds one RestRequestEx with a resource
 * template, fills its {name} placeholders through AddUrlSegment, and adds paging, sorting and
 * filter values with AddParameter or a JSON body with AddJsonBody. The request goes to
 * Sdk.ExecuteAsync, and its task is returned untouched. The by-X listings share one shape: the
 * required Guid fills the path, and the rest is the same skip, take, order_by, descending,
 * keyword, draft and enabled query set. The class holds no state, so calls need no particular
 * order.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
	public class ProgramEndpoint : EndpointBase
	{
		public ProgramEndpoint(TalrolioSDK api) : base(api) { }
        public Task<ItemResult<Program>> GetProgramAsync(Guid program_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "programs/{program_id}";
            // Guid.ToString() gives the hyphenated 36-character form, so the resource becomes
            // programs/ followed by that id.
            request.AddUrlSegment("program_id", program_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Program>>(request);
        }
        /// <summary>
        /// Find sends all seventeen of its arguments as query parameters on the bare programs
        /// resource. The nullable Guid filters and enabled default to null and are added even when
        /// null, so their handling is left to AddParameter. draft is the exception: it is nullable
        /// but defaults to false, so a false draft value goes out unless the caller passes null on
        /// purpose.
        /// </summary>
        public Task<ListResult<Program>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, Guid? account_id_creator = null, Guid? principal_id = null, Guid? account_id = null, Guid? member_id = null, Guid? group_id = null, Guid? group_id_ignore = null, Guid? term_id = null, Guid? program_discussion_id = null, Guid? thread_id = null, bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "programs";
            // skip and take are forwarded without any range check; the defaults send skip=0 and
            // take=10, and negative or zero values reach the server unchanged.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("faction_id", faction_id);
            request.AddParameter("account_id_creator", account_id_creator);
            request.AddParameter("principal_id", principal_id);
            request.AddParameter("account_id", account_id);
            request.AddParameter("member_id", member_id);
            request.AddParameter("group_id", group_id);
            request.AddParameter("group_id_ignore", group_id_ignore);
            request.AddParameter("term_id", term_id);
            request.AddParameter("program_discussion_id", program_discussion_id);
            request.AddParameter("thread_id", thread_id);
            // Passing draft: null is the only way to omit a concrete draft value here, because the
            // default is false, not null.
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        /// <summary>
        /// lists all programs from a faction
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<Program>> GetProgramByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // The faction travels in the path rather than as the faction_id query parameter Find
            // uses. Like every by-X method here, draft defaults to false and enabled to null.
            request.Resource = "programs/by_faction/{faction_id}";
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        /// <summary>
        /// lists all programs created by the specified account
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<Program>> GetProgramByAccountCreatorAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // The route segment is by_accountcreator, although the argument is named account_id.
            // Find sends the same kind of filter under the query name account_id_creator.
            request.Resource = "programs/by_accountcreator/{account_id}";
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        /// <summary>
        /// lists all programs pertaining to the specified principal
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<Program>> GetProgramByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // principal_id fills the path; the other query values are the same set every by-X
            // method sends, with draft defaulting to false.
            request.Resource = "programs/by_principal/{principal_id}";
            request.AddUrlSegment("principal_id", principal_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        /// <summary>
        /// lists all programs pertaining to the specified account
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<Program>> GetProgramByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // The route is by_account, distinct from the by_accountcreator route above, even
            // though both take an argument named account_id. Passing an id to the wrong method
            // still builds a valid request.
            request.Resource = "programs/by_account/{account_id}";
            request.AddUrlSegment("account_id", account_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        /// <summary>
        /// lists all programs that are currently displayed in the specified member's profile
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<Program>> GetProgramByMemberAsync(Guid member_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // member_id fills the path, and the paging, keyword, draft and enabled values follow
            // as query parameters in the same order as the other listings.
            request.Resource = "programs/by_member/{member_id}";
            request.AddUrlSegment("member_id", member_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        /// <summary>
        /// lists all programs that includes the specified group
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<Program>> GetProgramByGroupAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // group_id fills the by_group route. GetProgramByGroupIgnoreAsync takes the same
            // argument but targets by_groupignore, so the two differ only in the route segment.
            request.Resource = "programs/by_group/{group_id}";
            request.AddUrlSegment("group_id", group_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        /// <summary>
        /// lists all programs that are not shown in the specified group
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<Program>> GetProgramByGroupIgnoreAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // Reuses the name group_id for its argument and placeholder; Find sends the same kind
            // of filter under the query name group_id_ignore instead.
            request.Resource = "programs/by_groupignore/{group_id}";
            request.AddUrlSegment("group_id", group_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        /// <summary>
        /// lists all programs that pertains to the specified term
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<Program>> GetProgramByTermAsync(Guid term_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // term_id fills the path. All other values are passed through unchanged, so a take of
            // 0 or an empty keyword is sent exactly as given.
            request.Resource = "programs/by_term/{term_id}";
            request.AddUrlSegment("term_id", term_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        /// <summary>
        /// lists all programs that pertains to the specified discussion
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<Program>> GetProgramByDiscussionAsync(Guid program_discussion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // The route segment is by_discussion, while the placeholder and argument keep the full
            // name program_discussion_id. That name must match the AddUrlSegment key on the next
            // line for the placeholder to be filled.
            request.Resource = "programs/by_discussion/{program_discussion_id}";
            request.AddUrlSegment("program_discussion_id", program_discussion_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        /// <summary>
        /// lists all programs that pertains to the specified thread
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<Program>> GetProgramByThreadAsync(Guid thread_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? enabled = null)
        {
            var request = new RestRequestEx(Method.GET);
            // thread_id fills the path; this is the last by-X listing and sends the same query
            // set, including draft=false by default.
            request.Resource = "programs/by_thread/{thread_id}";
            request.AddUrlSegment("thread_id", thread_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("draft", draft);
            request.AddParameter("enabled", enabled);
            return Sdk.ExecuteAsync<ListResult<Program>>(request);
        }
        public Task<ItemResult<Program>> CreateProgramAsync(Program program)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "programs";
            // Create posts the whole Program as a JSON body to the bare collection resource, with
            // no id in the path.
            request.AddJsonBody(program);
            return Sdk.ExecuteAsync<ItemResult<Program>>(request);
        }
        public Task<ItemResult<Program>> UpdateProgramAsync(Guid program_id, Program program)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "programs/{program_id}";
            // The path id picks which program is replaced; the Program body is sent as is, and
            // nothing here compares any id inside it with program_id.
            request.AddUrlSegment("program_id", program_id.ToString());
            request.AddJsonBody(program);
            return Sdk.ExecuteAsync<ItemResult<Program>>(request);
        }
        public Task<ActionResult> DeleteProgramAsync(Guid program_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            // Shares its resource with the get and update methods and differs only by the DELETE
            // verb. It returns an ActionResult rather than the removed item.
            request.Resource = "programs/{program_id}";
            request.AddUrlSegment("program_id", program_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
	}
}
