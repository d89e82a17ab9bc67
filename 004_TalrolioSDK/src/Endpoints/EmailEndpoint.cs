/*
 * Builds the email requests of the REST service, including Find, a search on GET /emails with
 * paging, sort, a keyword and two optional id filters. The by_applabel and by_account listings
 * instead put one id in the path and keep keyword as a query value. Every call follows the same
 * order: set the verb, set Resource, fill segments, add a body or parameters, then hand the
 * request to Sdk.ExecuteAsync.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Talrolio.SDK.Models;
 
namespace Talrolio.SDK.Endpoints 
{	public class EmailEndpoint : EndpointBase
	{
		/// <summary>
		/// Email calls follow the same build-then-execute pattern through the shared TalrolioSDK.
		/// </summary>
		public EmailEndpoint(TalrolioSDK api) : base(api) { }

		/// <summary>
		/// 
		/// <para>GET /emails/{email_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<Email>> GetEmailAsync(Guid email_id)
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "emails/{email_id}";
			request.AddUrlSegment("email_id",email_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<Email>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /emails 
		/// </para>
		/// </summary>
		public Task<ListResult<Email>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? app_label_id = null, Guid? account_id = null)
		{
			// Find has no path placeholder; everything, including the optional ids, goes through
			// request parameters.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "emails";
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			// app_label_id and account_id are nullable and default to null, so a caller can pass
			// either, both or neither.
			request.AddParameter("app_label_id", app_label_id);
			request.AddParameter("account_id", account_id);
			return Sdk.ExecuteAsync<ListResult<Email>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /emails/by_applabel/{app_label_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<Email>> GetEmailByAppLabelAsync(Guid app_label_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "emails/by_applabel/{app_label_id}";
			// Here the app label id is part of the path rather than a query filter, and keyword
			// can narrow the page further. With skip = 10 and take = 10, the server is asked for
			// records 11 to 20.
			request.AddUrlSegment("app_label_id",app_label_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Email>>(request);
		}

		/// <summary>
		/// 
		/// <para>GET /emails/by_account/{account_id} 
		/// </para>
		/// </summary>
		public Task<ListResult<Email>> GetEmailByAccountAsync(Guid account_id, int skip = 0, int take = 10, string order_by = "", bool descending = false, string keyword = "")
		{
			var request = new RestRequestEx(Method.GET);
			request.Resource = "emails/by_account/{account_id}";
			// Same as the app label listing, but the path carries account_id.
			request.AddUrlSegment("account_id",account_id.ToString());
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			return Sdk.ExecuteAsync<ListResult<Email>>(request);
		}

		/// <summary>
		/// 
		/// <para>POST /emails 
		/// </para>
		/// </summary>
		public Task<ItemResult<Email>> CreateEmailAsync(Email email)
		{
			var request = new RestRequestEx(Method.POST);
			request.Resource = "emails";
			request.AddJsonBody(email);
			return Sdk.ExecuteAsync<ItemResult<Email>>(request);
		}

		/// <summary>
		/// 
		/// <para>PUT /emails/{email_id} 
		/// </para>
		/// </summary>
		public Task<ItemResult<Email>> UpdateEmailAsync(Guid email_id, Email email)
		{
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "emails/{email_id}";
			request.AddUrlSegment("email_id",email_id.ToString());
			// email_id in the path chooses the email to change, and the JSON body carries the new
			// field values.
			request.AddJsonBody(email);
			return Sdk.ExecuteAsync<ItemResult<Email>>(request);
		}

		/// <summary>
		/// 
		/// <para>DELETE /emails/{email_id} 
		/// </para>
		/// </summary>
		public Task<ActionResult> DeleteEmailAsync(Guid email_id)
		{
			var request = new RestRequestEx(Method.DELETE);
			request.Resource = "emails/{email_id}";
			request.AddUrlSegment("email_id",email_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}
	}
 }
