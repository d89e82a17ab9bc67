/*
 * Covers the assignment actions: paging the assignments linked to a program manager, listing
 * assignments for an account within a faction, responding to an assignment, moving it by a number
 * of days, and marking a response as downloaded into a calendar. The three POST calls carry all
 * their ids in the path, and only the respond call also sends a JSON body. Every method returns
 * the task from Sdk.ExecuteAsync without awaiting it.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using RestSharp;

namespace Talrolio.SDK.Endpoints {
	public class AssignmentsEndpoint : EndpointBase {
		public AssignmentsEndpoint(TalrolioSDK api) : base(api) {}

		public Task<ListResult<Assignment>> GetAssignmentByProgramManagerAsync(Guid program_id, int skip = 0, int take = 10, string order_by = "", bool descending = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "assignments/by_program_manager/{program_id}"
			};
			request.AddUrlSegment("program_id", program_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			return Sdk.ExecuteAsync<ListResult<Assignment>>(request);
		}

		/// <summary>
		/// pending is required and comes before the paging values. This list sends only pending,
		/// skip and take, with no order_by or descending.
		/// </summary>
		public Task<ListResult<Assignment>> GetAssignmentForFactionAccount(Guid faction_id, bool pending, int skip = 0, int take = 10) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "assignments/for_account_faction/{faction_id}"
			};
			request.AddUrlSegment("faction_id", faction_id.ToString());
			request.AddParameter("pending", pending);
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			return Sdk.ExecuteAsync<ListResult<Assignment>>(request);
		}

		/// <summary>
		/// Both ids fill separate tokens in one path template, while the response details travel as
		/// the JSON body.
		/// </summary>
		public Task<ItemResult<AssignmentResponse>> AssignmentRespondAsync(Guid assignment_id, Guid principal_id, AssignmentResponseInput input) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "assignments/{assignment_id}/respond/{principal_id}"
			};
			request.AddUrlSegment("assignment_id", assignment_id.ToString());
			request.AddUrlSegment("principal_id", principal_id.ToString());
			request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ItemResult<AssignmentResponse>>(request);
		}

		/// <summary>
		/// days is written into the path with int.ToString, so a move of -3 produces a path ending
		/// in /-3. The request has no body.
		/// </summary>
		public Task<ItemResult<AssignmentResponse>> AssignmentMoveAsync(Guid assignment_id, Guid principal_id, int days) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "assignments/{assignment_id}/move/{principal_id}/{days}"
			};
			request.AddUrlSegment("assignment_id", assignment_id.ToString());
			request.AddUrlSegment("principal_id", principal_id.ToString());
			request.AddUrlSegment("days", days.ToString());
			return Sdk.ExecuteAsync<ItemResult<AssignmentResponse>>(request);
		}

		/// <summary>
		/// calendar_id is a string, not a Guid, and goes into the path as given, without the Guid
		/// formatting applied to assignment_response_id.
		/// </summary>
		public Task<ActionResult> MarkDownloadedAsync(Guid assignment_response_id, string calendar_id) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "assignments/downloaded/{assignment_response_id}/{calendar_id}"
			};
			request.AddUrlSegment("assignment_response_id", assignment_response_id.ToString());
			request.AddUrlSegment("calendar_id", calendar_id);
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

	}
}
