/*
 * Maps the granted term resource to async calls. Each call builds a fresh RestRequestEx with a
 * verb, a path template and parameters, then returns the task from the Sdk's ExecuteAsync for it.
 * There is no Find over the base resource, and the listing methods take no keyword. Lookups are
 * therefore only by the term's own id, by seat type or by term, each id carried in the path.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
	public class GrantedTermEndpoint : EndpointBase
	{
		public GrantedTermEndpoint(TalrolioSDK api) : base(api){}

		/// <summary>
		/// Single lookup; the id fills the only placeholder in the path.
		/// </summary>
		public Task<ItemResult<GrantedTerm>> GetGrantedTermAsync(System.Guid granted_term_id)
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "grantedterms/{granted_term_id}";
			request.AddUrlSegment("granted_term_id", granted_term_id.ToString());

			return Sdk.ExecuteAsync<ItemResult<GrantedTerm>>(request);
		}

		/// <summary>
		/// Lists the entries under one seat type with paging and sorting. The defaults skip 0 and
		/// take 10 are sent unchecked, and no keyword parameter is added.
		/// </summary>
		public Task<ListResult<GrantedTerm>> GetGrantedTermBySeatTypeAsync(System.Guid seat_type_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "grantedterms/by_seattype/{seat_type_id}";
			request.AddUrlSegment("seat_type_id", seat_type_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);

			return Sdk.ExecuteAsync<ListResult<GrantedTerm>>(request);
		}

		/// <summary>
		/// Same shape as the seat type listing, keyed by term_id in a by_term path.
		/// </summary>
		public Task<ListResult<GrantedTerm>> GetGrantedTermByTermAsync(System.Guid term_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "grantedterms/by_term/{term_id}";
			request.AddUrlSegment("term_id", term_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);

			return Sdk.ExecuteAsync<ListResult<GrantedTerm>>(request);
		}

		/// <summary>
		/// POST with the object as the JSON body; the path carries no id.
		/// </summary>
		public Task<ItemResult<GrantedTerm>> CreateGrantedTermAsync(GrantedTerm grantedterm)
		{
			RestRequestEx request = new RestRequestEx(Method.POST);
			request.Resource = "grantedterms";

			request.AddJsonBody(grantedterm);
			return Sdk.ExecuteAsync<ItemResult<GrantedTerm>>(request);
		}

		/// <summary>
		/// PUT puts the id from the argument in the path and the object in the body, with no
		/// comparison between them.
		/// </summary>
		public Task<ItemResult<GrantedTerm>> UpdateGrantedTermAsync(System.Guid granted_term_id, GrantedTerm grantedterm)
		{
			RestRequestEx request = new RestRequestEx(Method.PUT);
			request.Resource = "grantedterms/{granted_term_id}";
			request.AddUrlSegment("granted_term_id", granted_term_id.ToString());
			request.AddJsonBody(grantedterm);
			return Sdk.ExecuteAsync<ItemResult<GrantedTerm>>(request);
		}

		/// <summary>
		/// Yields ActionResult rather than an ItemResult.
		/// </summary>
		public Task<ActionResult> DeleteGrantedTermAsync(System.Guid granted_term_id)
		{
			RestRequestEx request = new RestRequestEx(Method.DELETE);
			request.Resource = "grantedterms/{granted_term_id}";
			request.AddUrlSegment("granted_term_id", granted_term_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);

		}

	}
}
