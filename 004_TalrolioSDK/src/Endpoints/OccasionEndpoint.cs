/*
 * Wraps the "occasions" REST resource: each method builds a fresh RestSharp request, fills its
 * path and query or JSON body, and hands it to the shared Sdk client inherited from EndpointBase.
 * The list methods come in two shapes. Find sends every filter as a query parameter against the
 * bare collection. The GetOccasionBy… methods move one id into the URL path under a by_… route and
 * keep only paging, sorting, keyword, status and kind. Single-item reads, create and update return
 * ItemResult<Occasion>, the lists return ListResult<Occasion>, and delete returns ActionResult. No
 * state is kept between calls beyond the client passed to the constructor.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// The endpoint holds no fields of its own; every call reaches the HTTP client through the Sdk
    /// member of EndpointBase, set from the TalrolioSDK passed in here.
    /// </summary>
    public class OccasionEndpoint : EndpointBase
    {
        public OccasionEndpoint(TalrolioSDK api) : base(api)
        {
        }
		/// <summary>
		/// Reads one occasion by id: the id goes into the path, so no query parameters are sent.
		/// </summary>
		public Task<ItemResult<Occasion>> GetOccasionAsync(Guid occasion_id)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			// The {occasion_id} placeholder must match the name used in AddUrlSegment exactly, or
			// RestSharp will not substitute it when the URL is built.
			r.Resource = "occasions/{occasion_id}";	
			// Guid.ToString() uses the "D" format: 32 hex digits in 8-4-4-4-12 groups with
			// hyphens, 36 characters, which is what ends up in the path.
			r.AddUrlSegment("occasion_id", occasion_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Occasion>>(r);
		}
		/// <summary>
		/// The general search: unlike the by_… methods it has no path segment, and any mix of the
		/// nullable id filters can be combined in one call against the bare collection.
		/// </summary>
		public Task<ListResult<Occasion>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? faction_id = null, Guid? occasion_category_id = null, Guid? account_id = null, Guid? asset_id = null, Guid? occasion_pattern_id = null, Guid? occasion_id_root = null, Guid? principal_id = null, Guid? project_id = null, Guid? group_id = null, Guid? group_id_ignore = null, Guid? term_id = null, Guid? form_config_id = null, Guid? account_id_owner = null, Guid? content_builder_id = null, Guid? term_id_authored = null, OccasionStatus? status = null, OccasionKind? kind = null)
		{
			// A new request is made on every call, so parameters from one search never carry into
			// the next.
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions";
			// Defaults are skip 0 and take 10; for example, the third block of ten rows would be
			// skip 20, take 10.
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			// order_by, descending and keyword are added unconditionally, so their defaults (empty
			// strings and false) are handed to RestSharp on every call, not only when the caller
			// sets them.
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			// Each nullable Guid filter is passed straight to AddParameter with no HasValue check,
			// so unset filters are handed over as null along with the set ones.
			r.AddParameter("faction_id", faction_id);
			r.AddParameter("occasion_category_id", occasion_category_id);
			r.AddParameter("account_id", account_id);
			r.AddParameter("asset_id", asset_id);
			r.AddParameter("occasion_pattern_id", occasion_pattern_id);
			r.AddParameter("occasion_id_root", occasion_id_root);
			r.AddParameter("principal_id", principal_id);
			r.AddParameter("project_id", project_id);
			r.AddParameter("group_id", group_id);
			r.AddParameter("group_id_ignore", group_id_ignore);
			r.AddParameter("term_id", term_id);
			r.AddParameter("form_config_id", form_config_id);
			r.AddParameter("account_id_owner", account_id_owner);
			r.AddParameter("content_builder_id", content_builder_id);
			r.AddParameter("term_id_authored", term_id_authored);
			// The two enum filters come last, matching the order used by every by_… method in this
			// class.
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			// The task from ExecuteAsync is returned unawaited; the endpoint adds no error
			// handling, so failures surface wherever ExecuteAsync reports them.
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Lists occasions for one faction: faction_id moves from the query (as in Find) into the
		/// path, and the other Guid filters are not available here.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			// The route segment is by_faction, and the placeholder name must stay in step with the
			// AddUrlSegment call below.
			r.Resource = "occasions/by_faction/{faction_id}";	
			r.AddUrlSegment("faction_id", faction_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Same paging, sorting, keyword, status and kind set as the faction query, scoped by
		/// category id in the path under by_occasioncategory.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByOccasionCategoryAsync(Guid occasion_category_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_occasioncategory/{occasion_category_id}";	
			r.AddUrlSegment("occasion_category_id", occasion_category_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Scopes by account_id in the path; the owner-based variant further down uses a different
		/// route, by_accountowner, with a parameter of the same name.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_account/{account_id}";	
			r.AddUrlSegment("account_id", account_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// The parameter is asset_id and the route is by_factionasset; it corresponds to the
		/// asset_id filter in Find.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByFactionAssetAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_factionasset/{asset_id}";	
			r.AddUrlSegment("asset_id", asset_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Scopes by occasion pattern id in the path; paging and filters are the same as in the
		/// other by_… methods.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByOccasionPatternAsync(Guid occasion_pattern_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_occasionpattern/{occasion_pattern_id}";	
			r.AddUrlSegment("occasion_pattern_id", occasion_pattern_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// The occasion_id given here is placed under by_occasionroot, the path form of Find's
		/// occasion_id_root filter, not a lookup of the occasion itself as in GetOccasionAsync.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByOccasionRootAsync(Guid occasion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_occasionroot/{occasion_id}";	
			r.AddUrlSegment("occasion_id", occasion_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Scopes by principal id under by_principal, with the same paging and filter parameters.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_principal/{principal_id}";	
			r.AddUrlSegment("principal_id", principal_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Scopes by project id under by_project.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByProjectAsync(Guid project_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_project/{project_id}";	
			r.AddUrlSegment("project_id", project_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Scopes by group id under by_group; the next method takes the same kind of id but calls a
		/// different route.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByGroupAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_group/{group_id}";	
			r.AddUrlSegment("group_id", group_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Sends group_id to by_groupignore, the path form of Find's group_id_ignore filter, so it
		/// is not interchangeable with GetOccasionByGroupAsync despite the identical signature.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByGroupIgnoreAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_groupignore/{group_id}";	
			r.AddUrlSegment("group_id", group_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Scopes by term id under by_term; the authored variant at the end of the list uses
		/// by_termauthored instead.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByTermAsync(Guid term_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_term/{term_id}";	
			r.AddUrlSegment("term_id", term_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// The parameter is form_config_id, and the route segment is by_form.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByFormAsync(Guid form_config_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_form/{form_config_id}";	
			r.AddUrlSegment("form_config_id", form_config_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Sends account_id to by_accountowner, the path form of Find's account_id_owner filter,
		/// not the by_account route used by GetOccasionByAccountAsync.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByAccountOwnerAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_accountowner/{account_id}";	
			r.AddUrlSegment("account_id", account_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Scopes by content builder id under by_contentbuilder.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByContentBuilderAsync(Guid content_builder_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_contentbuilder/{content_builder_id}";	
			r.AddUrlSegment("content_builder_id", content_builder_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}
		/// <summary>
		/// Sends term_id to by_termauthored, the path form of Find's term_id_authored filter.
		/// </summary>
		public Task<ListResult<Occasion>> GetOccasionByTermAuthoredAsync(Guid term_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", OccasionStatus? status = null, OccasionKind? kind = null)
		{
			var r = new RestRequestEx(RestSharp.Method.GET);	
			r.Resource = "occasions/by_termauthored/{term_id}";	
			r.AddUrlSegment("term_id", term_id.ToString());
			r.AddParameter("skip", skip);
			r.AddParameter("take", take);
			r.AddParameter("order_by", order_by);
			r.AddParameter("descending", descending);
			r.AddParameter("keyword", keyword);
			r.AddParameter("status", status);
			r.AddParameter("kind", kind);
			return Sdk.ExecuteAsync<ListResult<Occasion>>(r);
		}


		/// <summary>
		/// Creates an occasion with a POST to the bare collection; no id is put in the path, and
		/// the result comes back wrapped in ItemResult.
		/// </summary>
		public Task<ItemResult<Occasion>> CreateOccasionAsync(Occasion occasion)
		{
			var r = new RestRequestEx(RestSharp.Method.POST);
			r.Resource = "occasions";
			// AddJsonBody has RestSharp serialize the whole object as the JSON request body.
			r.AddJsonBody(occasion);
			return Sdk.ExecuteAsync<ItemResult<Occasion>>(r);
		}
		/// <summary>
		/// Replaces an occasion with a PUT: the target id is taken from the occasion_id argument
		/// for the path, while the object itself goes in the body.
		/// </summary>
		public Task<ItemResult<Occasion>> UpdateOccasionAsync(Guid occasion_id, Occasion occasion)
		{
			var r = new RestRequestEx(RestSharp.Method.PUT);
			r.Resource = "occasions/{occasion_id}";
			r.AddUrlSegment("occasion_id", occasion_id.ToString());
			r.AddJsonBody(occasion);
			return Sdk.ExecuteAsync<ItemResult<Occasion>>(r);
		}
		/// <summary>
		/// Deletes by id with no body; the reply is read as ActionResult rather than an ItemResult,
		/// since no occasion is returned.
		/// </summary>
		public Task<ActionResult> DeleteOccasionAsync(Guid occasion_id)
		{
			var r = new RestRequestEx(RestSharp.Method.DELETE);
			r.Resource = "occasions/{occasion_id}";	
			r.AddUrlSegment("occasion_id", occasion_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(r);		
		 } 
    }
}
