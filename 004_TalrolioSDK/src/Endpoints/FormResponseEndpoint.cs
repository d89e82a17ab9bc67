/*
 * Wraps the form response REST resource in typed async calls. Each method builds a new
 * RestRequestEx from an HTTP verb, a resource template and its parameters, and passes it to the
 * Sdk member's ExecuteAsync. The task is returned without being awaited. Reads come back as
 * ItemResult or ListResult of FormResponse, and deletes as ActionResult. No state is kept between
 * calls; the only thing the methods share is the Sdk member.
 */
using System;
using System.Threading.Tasks;
using Talrolio.SDK.Models;
using RestSharp;

namespace Talrolio.SDK.Endpoints
{
	public class FormResponseEndpoint : EndpointBase
	{
		/// <summary>
		/// Only forwards api to EndpointBase and sets nothing else up here.
		/// </summary>
		public FormResponseEndpoint(TalrolioSDK api) : base(api){}

		/// <summary>
		/// Fetches one response addressed by two ids, its form and itself, which fill the two
		/// placeholders of the path in that order.
		/// </summary>
		public Task<ItemResult<FormResponse>> GetFormResponseAsync(System.Guid form_id, System.Guid form_response_id)
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "formresponses/{form_id}/{form_response_id}";
			// URL segments are bound to placeholders by name, so adding form_response_id before
			// form_id still yields formresponses/{form}/{response}. Guid.ToString() gives the
			// hyphenated 36-character form.
			request.AddUrlSegment("form_response_id", form_response_id.ToString());
			request.AddUrlSegment("form_id", form_id.ToString());

			// The task is handed back without await, so any failure shows up only when the caller
			// awaits it.
			return Sdk.ExecuteAsync<ItemResult<FormResponse>>(request);
		}

		/// <summary>
		/// General search on the base resource. The optional ids act as filters alongside paging
		/// and sorting. Here keyword comes before order_by, while the By methods put keyword last,
		/// so positional arguments do not carry over between them.
		/// </summary>
		public Task<ListResult<FormResponse>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, System.Guid? form_id = null, System.Guid? account_id = null, System.Guid? principal_id = null, System.Guid? member_id = null, System.Guid? asset_id = null)
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "formresponses";
			// skip and take are passed on exactly as given, with no check for negative or zero
			// values. The defaults are skip 0 and take 10.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			// The nullable ids are added even when they are null, and every filter goes on the
			// same request, so callers can combine them.
			request.AddParameter("form_id", form_id);
			request.AddParameter("account_id", account_id);
			request.AddParameter("principal_id", principal_id);
			request.AddParameter("member_id", member_id);
			request.AddParameter("asset_id", asset_id);

			return Sdk.ExecuteAsync<ListResult<FormResponse>>(request);
		}

		/// <summary>
		/// Uses the same paging and sorting as Find, but the form id is required and goes in the
		/// path rather than in a filter parameter.
		/// </summary>
		public Task<ListResult<FormResponse>> GetFormResponseByFormAsync(System.Guid form_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "formresponses/by_form/{form_id}";
			request.AddUrlSegment("form_id", form_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<FormResponse>>(request);
		}

		/// <summary>
		/// Account counterpart of the by_form call; only the path segment and placeholder name
		/// differ.
		/// </summary>
		public Task<ListResult<FormResponse>> GetFormResponseByAccountAsync(System.Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "formresponses/by_account/{account_id}";
			request.AddUrlSegment("account_id", account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<FormResponse>>(request);
		}

		public Task<ListResult<FormResponse>> GetFormResponseByPrincipalAsync(System.Guid principal_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "formresponses/by_principal/{principal_id}";
			request.AddUrlSegment("principal_id", principal_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<FormResponse>>(request);
		}

		public Task<ListResult<FormResponse>> GetFormResponseByMemberAsync(System.Guid member_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "formresponses/by_member/{member_id}";
			request.AddUrlSegment("member_id", member_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<FormResponse>>(request);
		}

		/// <summary>
		/// The path segment is by_factionasset and the placeholder is asset_id. The string given to
		/// AddUrlSegment must match the name in braces, because segments are bound by name.
		/// </summary>
		public Task<ListResult<FormResponse>> GetFormResponseByFactionAssetAsync(System.Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			RestRequestEx request = new RestRequestEx(Method.GET);
			request.Resource = "formresponses/by_factionasset/{asset_id}";
			request.AddUrlSegment("asset_id", asset_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);

			return Sdk.ExecuteAsync<ListResult<FormResponse>>(request);
		}

		/// <summary>
		/// The whole object is serialized into the JSON body and no id goes in the path.
		/// </summary>
		public Task<ItemResult<FormResponse>> CreateFormResponseAsync(FormResponse formresponse)
		{
			RestRequestEx request = new RestRequestEx(Method.POST);
			request.Resource = "formresponses";

			request.AddJsonBody(formresponse);
			return Sdk.ExecuteAsync<ItemResult<FormResponse>>(request);
		}

		/// <summary>
		/// The id travels in the path and the full object in the body. Nothing here checks that the
		/// two agree.
		/// </summary>
		public Task<ItemResult<FormResponse>> UpdateFormResponseAsync(System.Guid form_response_id, FormResponse formresponse)
		{
			RestRequestEx request = new RestRequestEx(Method.PUT);
			request.Resource = "formresponses/{form_response_id}";
			request.AddUrlSegment("form_response_id", form_response_id.ToString());
			request.AddJsonBody(formresponse);
			return Sdk.ExecuteAsync<ItemResult<FormResponse>>(request);
		}

		/// <summary>
		/// Returns ActionResult rather than an ItemResult, so the result type carries no
		/// FormResponse.
		/// </summary>
		public Task<ActionResult> DeleteFormResponseAsync(System.Guid form_response_id)
		{
			RestRequestEx request = new RestRequestEx(Method.DELETE);
			request.Resource = "formresponses/{form_response_id}";
			request.AddUrlSegment("form_response_id", form_response_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);

		}

	}
}
