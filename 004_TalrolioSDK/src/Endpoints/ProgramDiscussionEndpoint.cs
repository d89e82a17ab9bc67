/*
 * Wraps the program-discussion routes: get one by id, list with filters or by faction, create,
 * replace and delete. Every method builds a single RestRequestEx, substitutes ids into the {name}
 * placeholders of its resource, and adds query parameters for GET or a JSON body for POST and PUT.
 * It then returns the task from Sdk.ExecuteAsync typed to the wrapper that route answers with. No
 * field or cache links the calls, so each stands on its own.
 */
using Talrolio.SDK.Models;
using RestSharp;
using System;
using System.Threading.Tasks;

namespace Talrolio.SDK.Endpoints
{
	public class ProgramDiscussionEndpoint : EndpointBase
	{
		public ProgramDiscussionEndpoint(TalrolioSDK api) : base(api) { }
        public Task<ItemResult<ProgramDiscussion>> GetProgramDiscussionAsync(Guid program_discussion_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "programdiscussions/{program_discussion_id}";
            // The id is written with Guid.ToString(), which gives the hyphenated 36-character form
            // that fills {program_discussion_id} in programdiscussions/{program_discussion_id}.
            request.AddUrlSegment("program_discussion_id", program_discussion_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ProgramDiscussion>>(request);
        }
        public Task<ListResult<ProgramDiscussion>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "programdiscussions";
            // Paging and sorting values are forwarded unchanged: the defaults send skip=0,
            // take=10, descending=false and an empty order_by and keyword, with no local
            // validation.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // faction_id is nullable and is added even when null, so whether it reaches the query
            // is left to AddParameter. The by-faction method below makes the faction mandatory and
            // moves it into the path.
            request.AddParameter("faction_id", faction_id);
            return Sdk.ExecuteAsync<ListResult<ProgramDiscussion>>(request);
        }
        /// <summary>
        /// lists program discussions by faction
        /// </summary>
        /// <param name="descending">orders in ASC or DESC</param>
        public Task<ListResult<ProgramDiscussion>> GetProgramDiscussionByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "programdiscussions/by_faction/{faction_id}";
            // The faction fills the path segment, so no faction_id query parameter is added.
            // keyword is sent as the last query parameter.
            request.AddUrlSegment("faction_id", faction_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<ProgramDiscussion>>(request);
        }
        public Task<ItemResult<ProgramDiscussion>> CreateProgramDiscussionAsync(ProgramDiscussion programdiscussion)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "programdiscussions";
            // Create posts the object as a JSON body to the bare collection resource; no id is
            // supplied, since the route is the collection itself.
            request.AddJsonBody(programdiscussion);
            return Sdk.ExecuteAsync<ItemResult<ProgramDiscussion>>(request);
        }
        public Task<ItemResult<ProgramDiscussion>> UpdateProgramDiscussionAsync(Guid program_discussion_id, ProgramDiscussion programdiscussion)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "programdiscussions/{program_discussion_id}";
            request.AddUrlSegment("program_discussion_id", program_discussion_id.ToString());
            // The path id decides which discussion is replaced; the JSON body is sent as is, and
            // nothing here compares any id inside it with program_discussion_id.
            request.AddJsonBody(programdiscussion);
            return Sdk.ExecuteAsync<ItemResult<ProgramDiscussion>>(request);
        }
        public Task<ActionResult> DeleteProgramDiscussionAsync(Guid program_discussion_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "programdiscussions/{program_discussion_id}";
            // Shares its resource with the get and update methods and differs only in the DELETE
            // verb. The answer is an ActionResult rather than an item.
            request.AddUrlSegment("program_discussion_id", program_discussion_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
	}
}
