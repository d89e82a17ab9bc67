/*
 * Wraps the bulletins REST resource. Each method builds one fresh RestRequestEx with an HTTP verb
 * and a resource template, then fills its placeholders and query parameters. It hands the request
 * to Sdk.ExecuteAsync and returns that task without awaiting it. Reads return ItemResult<Bulletin>
 * for a single bulletin or ListResult<Bulletin> for lists, while writes return
 * ItemResult<Bulletin> or ActionResult. The GetBulletinBy…Async methods all share one shape: a
 * single Guid goes into the route path, and the same paging, sorting, keyword, draft and
 * conditioned values go into the query. Find instead sends every filter as a query parameter
 * against the plain bulletins route.
 */
namespace Talrolio.SDK.Endpoints {
	using Newtonsoft.Json;
	using RestSharp;
	using System;
	using System.Threading.Tasks;
	using Talrolio.SDK.Models;
	public class BulletinEndpoint : EndpointBase {
		/// <summary>
		/// Only hands the shared TalrolioSDK instance to EndpointBase. This class declares no
		/// fields of its own, so each method depends only on its arguments and on what the base
		/// provides.
		/// </summary>
		public BulletinEndpoint(TalrolioSDK api) : base(api) {
		}
		/// <summary>
		/// Fetches one bulletin by id. The Guid fills the {bulletin_id} placeholder, so the path
		/// becomes bulletins/ followed by the Guid in its default hyphenated form of 32 hex digits.
		/// </summary>
		public Task<ItemResult<Bulletin>> GetBulletinAsync(Guid bulletin_id) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/{bulletin_id}"
			};
			// AddUrlSegment finds the placeholder by name, so this string must match the name
			// inside Resource exactly, or the id does not reach the path.
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Bulletin>>(request);
		}
		/// <summary>
		/// Searches bulletins by any mix of filters, all sent as query parameters on GET bulletins
		/// rather than in the path. Paging, sort and keyword have plain non-null defaults, so they
		/// are always sent. draft and conditioned default to false rather than null, so they also
		/// go out unless a caller passes null explicitly. Every Guid filter defaults to null.
		/// </summary>
		public Task<ListResult<Bulletin>> Find(
			int skip = 0,
			int take = 10,
			string keyword = "",
			string order_by = "",
			bool descending = false,
			Guid? faction_id = null,
			Guid? bulletin_category_id = null,
			Guid? asset_id = null,
			Guid? account_id_owner = null,
			Guid? principal_id = null,
			Guid? account_id = null,
			Guid? member_id = null,
			Guid? participant_id = null,
			Guid? project_id = null,
			Guid? group_id = null,
			Guid? group_id_ignore = null,
			Guid? term_id = null,
			Guid? cta_occasion_id = null,
			Guid? cta_package_item_id = null,
			Guid? cta_package_id = null,
			Guid? cta_form_config_id = null,
			Guid? occasion_id = null,
			Guid? term_id_authored = null,
			bool? draft = false,
			bool? conditioned = false
		) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins",
			};
			// Parameters are added in a fixed order that does not follow the signature: order_by
			// and descending come before keyword. Each query key is a literal string, so renaming
			// a C# parameter does not change what is sent.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			// The Guid? filters are passed as they are, including when null. How a null value
			// appears in the query is left to RestSharp's handling of AddParameter.
			request.AddParameter("faction_id", faction_id);
			request.AddParameter("bulletin_category_id", bulletin_category_id);
			request.AddParameter("asset_id", asset_id);
			request.AddParameter("account_id_owner", account_id_owner);
			request.AddParameter("principal_id", principal_id);
			request.AddParameter("account_id", account_id);
			request.AddParameter("member_id", member_id);
			request.AddParameter("participant_id", participant_id);
			request.AddParameter("project_id", project_id);
			request.AddParameter("group_id", group_id);
			request.AddParameter("group_id_ignore", group_id_ignore);
			request.AddParameter("term_id", term_id);
			request.AddParameter("cta_occasion_id", cta_occasion_id);
			request.AddParameter("cta_package_item_id", cta_package_item_id);
			request.AddParameter("cta_package_id", cta_package_id);
			request.AddParameter("cta_form_config_id", cta_form_config_id);
			request.AddParameter("occasion_id", occasion_id);
			request.AddParameter("term_id_authored", term_id_authored);
			// Because draft and conditioned are bool?, three states can reach the request: true,
			// false, or null when passed explicitly.
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Lists the bulletins for one faction, with the id in the path and everything else in the
		/// query. Every GetBulletinBy…Async method below repeats these eight parameters with
		/// identical defaults and changes only the route segment and placeholder name. A change to
		/// paging or filters therefore has to be made in each copy and in Find.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByFactionAsync(Guid faction_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_faction/{faction_id}"
			};
			// Unlike Find, the faction filter here is part of the route, so faction_id is not also
			// sent as a query parameter.
			request.AddUrlSegment("faction_id", faction_id.ToString());
			// For example, skip 20 with take 10 and the other defaults sends the keys skip, take,
			// order_by, descending, keyword, draft and conditioned, with empty strings for
			// order_by and keyword.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Same pattern keyed by category. The route segment is spelled by_bulletincategory with no
		/// underscore, while the placeholder keeps bulletin_category_id. The two strings are
		/// independent, so each must stay as written.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByBulletinCategoryAsync(Guid bulletin_category_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_bulletincategory/{bulletin_category_id}"
			};
			request.AddUrlSegment("bulletin_category_id", bulletin_category_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Keyed by an asset id on the by_factioncoverasset route; the Guid passed here is an
		/// asset's id, not a faction's.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByFactionCoverAssetAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_factioncoverasset/{asset_id}"
			};
			request.AddUrlSegment("asset_id", asset_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Owner lookup that uses the placeholder name account_id, the same name
		/// GetBulletinByAccountAsync uses. Only the route segment (by_accountowner versus
		/// by_account) tells the two requests apart.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByAccountOwnerAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_accountowner/{account_id}"
			};
			request.AddUrlSegment("account_id", account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Principal variant: the Guid fills {principal_id} on the by_principal route, with the
		/// shared query parameters.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByPrincipalAsync(Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_principal/{principal_id}"
			};
			request.AddUrlSegment("principal_id", principal_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Shares the account_id parameter name with the owner lookup above, so the same Guid sent
		/// to both produces two different requests.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_account/{account_id}"
			};
			request.AddUrlSegment("account_id", account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Member variant: same shape, with the member Guid placed in the by_member path.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByMemberAsync(Guid member_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_member/{member_id}"
			};
			request.AddUrlSegment("member_id", member_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Participant variant: same shape, with the participant Guid placed in the by_participant
		/// path.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByParticipantAsync(Guid participant_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_participant/{participant_id}"
			};
			request.AddUrlSegment("participant_id", participant_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Project variant: same shape, with the project Guid placed in the by_project path.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByProjectAsync(Guid project_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_project/{project_id}"
			};
			request.AddUrlSegment("project_id", project_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Group variant: the group Guid fills {group_id} on the by_group route.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByGroupAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_group/{group_id}"
			};
			request.AddUrlSegment("group_id", group_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Reuses the group_id placeholder and parameter name from the group variant but targets
		/// by_groupignore. The route is the path counterpart of Find's group_id_ignore query
		/// filter.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByGroupIgnoreAsync(Guid group_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_groupignore/{group_id}"
			};
			request.AddUrlSegment("group_id", group_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Term variant on by_term. GetBulletinByTermAuthoredAsync takes the same term_id name on a
		/// different route, so the two must not be swapped.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByTermAsync(Guid term_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_term/{term_id}"
			};
			request.AddUrlSegment("term_id", term_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Takes an occasion_id on the by_occasioncta route. GetBulletinByOccasionTargetAsync takes
		/// the same name on by_occasiontarget, so only the route segment differs.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByOccasionCTAAsync(Guid occasion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_occasioncta/{occasion_id}"
			};
			request.AddUrlSegment("occasion_id", occasion_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Package-item variant: the Guid fills {package_item_id} on by_packageitem.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByPackageItemAsync(Guid package_item_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_packageitem/{package_item_id}"
			};
			request.AddUrlSegment("package_item_id", package_item_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Package variant: the Guid fills {package_id} on by_package.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByPackageAsync(Guid package_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_package/{package_id}"
			};
			request.AddUrlSegment("package_id", package_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Form-config variant: the Guid fills {form_config_id} on by_formconfig.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByFormConfigAsync(Guid form_config_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_formconfig/{form_config_id}"
			};
			request.AddUrlSegment("form_config_id", form_config_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Same occasion_id placeholder as the CTA variant, sent to by_occasiontarget instead.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByOccasionTargetAsync(Guid occasion_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_occasiontarget/{occasion_id}"
			};
			request.AddUrlSegment("occasion_id", occasion_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Same term_id placeholder as the term variant, sent to by_termauthored instead.
		/// </summary>
		public Task<ListResult<Bulletin>> GetBulletinByTermAuthoredAsync(Guid term_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "", bool? draft = false, bool? conditioned = false) {
			var request = new RestRequestEx(Method.GET) {
				Resource = "bulletins/by_termauthored/{term_id}"
			};
			request.AddUrlSegment("term_id", term_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("draft", draft);
			request.AddParameter("conditioned", conditioned);
			return Sdk.ExecuteAsync<ListResult<Bulletin>>(request);
		}
		/// <summary>
		/// Creates a bulletin by POSTing the object as a JSON body to the collection route. No id
		/// goes into the path, and the result comes back as ItemResult&lt;Bulletin&gt;.
		/// </summary>
		public Task<ItemResult<Bulletin>> CreateBulletinAsync(Bulletin bulletin) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "bulletins"
			};
			// AddJsonBody marks bulletin to be serialized as a JSON request body; this is the only
			// payload the request carries.
			request.AddJsonBody(bulletin);
			return Sdk.ExecuteAsync<ItemResult<Bulletin>>(request);
		}
		/// <summary>
		/// Updates with PUT on the same path the single-item get uses. The path id and the JSON
		/// body are set independently, so the caller must make sure they refer to the same
		/// bulletin.
		/// </summary>
		public Task<ItemResult<Bulletin>> UpdateBulletinAsync(Guid bulletin_id, Bulletin bulletin) {
			var request = new RestRequestEx(Method.PUT) {
				Resource = "bulletins/{bulletin_id}"
			};
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddJsonBody(bulletin);
			return Sdk.ExecuteAsync<ItemResult<Bulletin>>(request);
		}
		/// <summary>
		/// Sets one bulletin's priority with a body-less POST that carries both values in the path.
		/// For example, priority 3 produces bulletins/&lt;id&gt;/update_priority/3. It returns an
		/// ActionResult, not the updated bulletin.
		/// </summary>
		public Task<ActionResult> UpdateBulletinPriorityAsync(Guid bulletin_id, int priority) {
			var request = new RestRequestEx(Method.POST) {
				Resource = "bulletins/{bulletin_id}/update_priority/{priority}"
			};
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			request.AddUrlSegment("priority", priority.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
		/// <summary>
		/// Deletes by id with DELETE on the same path used by get and update, and returns an
		/// ActionResult rather than a bulletin.
		/// </summary>
		public Task<ActionResult> DeleteBulletinAsync(Guid bulletin_id) {
			var request = new RestRequestEx(Method.DELETE) {
				Resource = "bulletins/{bulletin_id}"
			};
			request.AddUrlSegment("bulletin_id", bulletin_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
}
